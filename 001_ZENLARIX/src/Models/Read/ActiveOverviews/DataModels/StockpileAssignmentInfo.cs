/*
 * Holds one stockpile assignment entry as four properties, each backed by a private field. Every
 * setter returns early when the incoming value equals the stored one. Otherwise it stores the
 * value and calls NotifyPropertyChanged with the property's name written as a string literal, so a
 * renamed property needs its literal renamed too.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// A recent stockpile assignment.
/// </summary>
public class StockpileAssignmentInfo : BaseModel
{
    private int _loadID;
    public int LoadID
    {
        get => _loadID;
        set
        {
            if (_loadID == value)
                return;
            _loadID = value;
            NotifyPropertyChanged("LoadID");
        }
    }
    private string _growerName;
    public string GrowerName
    {
        get => _growerName;
        set
        {
            if (string.Equals(_growerName, value, StringComparison.Ordinal))
                return;
            _growerName = value;
            NotifyPropertyChanged("GrowerName");
        }
    }
    private string _locationDescription;
    public string LocationDescription
    {
        get => _locationDescription;
        set
        {
            if (string.Equals(_locationDescription, value, StringComparison.Ordinal))
                return;
            _locationDescription = value;
            NotifyPropertyChanged("LocationDescription");
        }
    }
    private DateTimeOffset _inDTS;
    public DateTimeOffset InDTS
    {
        get => _inDTS;
        set
        {
            // DateTimeOffset equality compares the instant only, so 10:00+00:00 and 02:00-08:00
            // count as equal; the setter then keeps the old offset and raises nothing.
            if (_inDTS == value)
                return;
            _inDTS = value;
            NotifyPropertyChanged("InDTS");
        }
    }
}
