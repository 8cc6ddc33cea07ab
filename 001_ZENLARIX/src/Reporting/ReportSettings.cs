/*
 * Mutable holder for the CultureInfo applied to reports.
 */
using System.Globalization;

namespace ZENLARIX.Reporting;

public class ReportSettings
{
    public CultureInfo CultureInfo { get; set; }
}
