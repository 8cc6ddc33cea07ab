/*
 * Holds one forecast entry: a timestamp, a description and optional high and low temperatures.
 * Each setter compares before storing and calls NotifyPropertyChanged only on a real change.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// The weather forecast for a site.
/// </summary>
public class WeatherForecast : BaseModel
{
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
    private string _description;
    public string Description
    {
        get => _description;
        set
        {
            if (string.Equals(_description, value, StringComparison.Ordinal))
                return;
            _description = value;
            NotifyPropertyChanged("Description");
        }
    }
    private decimal? _temperatureHigh;
    public decimal? TemperatureHigh
    {
        get => _temperatureHigh;
        set
        {
            // Null and a number differ, so moving from no value to 0 notifies, while null to null
            // does not; the setter does not check this high against TemperatureLow.
            if (_temperatureHigh == value)
                return;
            _temperatureHigh = value;
            NotifyPropertyChanged("TemperatureHigh");
        }
    }
    private decimal? _temperatureLow;
    public decimal? TemperatureLow
    {
        get => _temperatureLow;
        set
        {
            // No ordering rule with TemperatureHigh is enforced here; a low above the high is
            // stored as given.
            if (_temperatureLow == value)
                return;
            _temperatureLow = value;
            NotifyPropertyChanged("TemperatureLow");
        }
    }
}
