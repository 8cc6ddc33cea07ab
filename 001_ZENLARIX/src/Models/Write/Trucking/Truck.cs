/*
 * Holds a truck to save on top of the tagged-model base, so it also carries the ID, crop year,
 * timestamps and tag values. It adds the linked Vehicle with the licence details, descriptive
 * make, model, year, color and marked number, an optional carrier, direction flags, a legacy id
 * and ownership. Truck does not override ValidateTagModelInternal, so its validation result is the
 * base null. The Vehicle's plate check runs only where it is called on the Vehicle itself.
 */
using System;

namespace ZENLARIX.Models.Write.Trucking;

/// <summary>
/// A truck to save.
/// </summary>
public class Truck : TagModel
{
    private Vehicle _vehicle;
    public Vehicle Vehicle
    {
        get => _vehicle;
        set
        {
            // The static object.Equals treats the same reference or two nulls as no change;
            // otherwise Vehicle's Equals decides.
            if (object.Equals(_vehicle, value))
                return;
            _vehicle = value;
            NotifyPropertyChanged("Vehicle");
        }
    }
    private string _make;
    public string Make
    {
        get => _make;
        set
        {
            // Make, Model, Color and MarkedNumber all compare ordinally, so a change only in case
            // notifies.
            if (string.Equals(_make, value, StringComparison.Ordinal))
                return;
            _make = value;
            NotifyPropertyChanged("Make");
        }
    }
    private string _model;
    public string Model
    {
        get => _model;
        set
        {
            if (string.Equals(_model, value, StringComparison.Ordinal))
                return;
            _model = value;
            NotifyPropertyChanged("Model");
        }
    }
    /// <summary>
    /// Nullable, with null meaning no year given. No range is checked, so any int is kept.
    /// </summary>
    private int? _year;
    public int? Year
    {
        get => _year;
        set
        {
            if (_year == value)
                return;
            _year = value;
            NotifyPropertyChanged("Year");
        }
    }
    private string _color;
    public string Color
    {
        get => _color;
        set
        {
            if (string.Equals(_color, value, StringComparison.Ordinal))
                return;
            _color = value;
            NotifyPropertyChanged("Color");
        }
    }
    private string _markedNumber;
    public string MarkedNumber
    {
        get => _markedNumber;
        set
        {
            if (string.Equals(_markedNumber, value, StringComparison.Ordinal))
                return;
            _markedNumber = value;
            NotifyPropertyChanged("MarkedNumber");
        }
    }
    /// <summary>
    /// Optional carrier. Null against a value is a change; two nulls are not.
    /// </summary>
    private int? _carrierID;
    public int? CarrierID
    {
        get => _carrierID;
        set
        {
            if (_carrierID == value)
                return;
            _carrierID = value;
            NotifyPropertyChanged("CarrierID");
        }
    }
    /// <summary>
    /// IsIncoming and IsOutgoing are independent flags, so both may be true at once or both false.
    /// </summary>
    private bool _isIncoming;
    public bool IsIncoming
    {
        get => _isIncoming;
        set
        {
            if (_isIncoming == value)
                return;
            _isIncoming = value;
            NotifyPropertyChanged("IsIncoming");
        }
    }
    private bool _isOutgoing;
    public bool IsOutgoing
    {
        get => _isOutgoing;
        set
        {
            if (_isOutgoing == value)
                return;
            _isOutgoing = value;
            NotifyPropertyChanged("IsOutgoing");
        }
    }
    /// <summary>
    /// This is an optional id kept beside the inherited ID, and nothing here links the two.
    /// </summary>
    private int? _legacyID;
    public int? LegacyID
    {
        get => _legacyID;
        set
        {
            if (_legacyID == value)
                return;
            _legacyID = value;
            NotifyPropertyChanged("LegacyID");
        }
    }
    /// <summary>
    /// A plain flag set on its own; it has no tie to CarrierID.
    /// </summary>
    private bool _owned;
    public bool Owned
    {
        get => _owned;
        set
        {
            if (_owned == value)
                return;
            _owned = value;
            NotifyPropertyChanged("Owned");
        }
    }
}
