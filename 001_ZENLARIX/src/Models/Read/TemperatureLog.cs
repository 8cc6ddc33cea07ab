/*
 * Defines three plain records: a single device reading, a bare temperature with its timestamp, and
 * a per-device summary. The summary holds a recent value plus a sequence of Temperature readings.
 * None of them computes or checks anything.
 */
using System;
using System.Collections.Generic;

namespace ZENLARIX.Models.Read;

public class TemperatureLog
{
    public int ID { get; set; }

    public int DeviceID { get; set; }

    public string DeviceName { get; set; }

    public double Temperature { get; set; }

    public DateTimeOffset DTS { get; set; }
}

public class Temperature
{
    public double Temp { get; set; }

    public DateTimeOffset DTS { get; set; }
}

public class DeviceTemperatureLog
{
    public string DeviceName { get; set; }

    public double RecentTemp { get; set; }

    public DateTimeOffset RecentDTS { get; set; }

    public IEnumerable<Temperature> Temperatures { get; set; }
}
