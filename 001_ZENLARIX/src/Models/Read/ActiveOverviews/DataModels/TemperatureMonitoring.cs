/*
 * Holds a device name, an optional temperature and a timestamp. Each setter skips unchanged values
 * and otherwise stores the value and calls NotifyPropertyChanged with the matching name.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// A device temperature reading.
/// </summary>
public class TemperatureMonitoring : BaseModel
{
    private string _deviceName;
    public string DeviceName
    {
        get => _deviceName;
        set
        {
            if (string.Equals(_deviceName, value, StringComparison.Ordinal))
                return;
            _deviceName = value;
            NotifyPropertyChanged("DeviceName");
        }
    }
    private decimal? _temperature;
    public decimal? Temperature
    {
        get => _temperature;
        set
        {
            // Lifted comparison: null equals null but not 0, so the first reading or a clear
            // notifies. Also 20.0 equals 20.00, so the stored scale stays 20.0.
            if (_temperature == value)
                return;
            _temperature = value;
            NotifyPropertyChanged("Temperature");
        }
    }
    private DateTimeOffset _dTS;
    public DateTimeOffset DTS
    {
        get => _dTS;
        set
        {
            if (_dTS == value)
                return;
            _dTS = value;
            NotifyPropertyChanged("DTS");
        }
    }
}
