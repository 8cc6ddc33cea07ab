/*
 * Gives a location label with its load count and net weight in pounds; setters notify only when a
 * value changes.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// How many loads are at a location.
/// </summary>
public class LoadLocationsWidgetInfo : BaseModel
{
    private string _locationDescription;
    public string LocationDescription
    {
        get => _locationDescription;
        set
        {
            // Ordinal comparison: labels differing only in case or trailing spaces count as
            // different and notify.
            if (string.Equals(_locationDescription, value, StringComparison.Ordinal))
                return;
            _locationDescription = value;
            NotifyPropertyChanged("LocationDescription");
        }
    }
    private int _loadCount;
    public int LoadCount
    {
        get => _loadCount;
        set
        {
            // Count and weight are set separately; nothing here keeps them consistent with each
            // other.
            if (_loadCount == value)
                return;
            _loadCount = value;
            NotifyPropertyChanged("LoadCount");
        }
    }
    private decimal _netWeightLbs;
    public decimal NetWeightLbs
    {
        get => _netWeightLbs;
        set
        {
            if (_netWeightLbs == value)
                return;
            _netWeightLbs = value;
            NotifyPropertyChanged("NetWeightLbs");
        }
    }
}
