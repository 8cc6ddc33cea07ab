/*
 * Holds a trailer's descriptive fields, ownership and position flags, an optional carrier key, a
 * legacy key, an integer key and a combined marked-number-and-plate string. Every setter compares
 * the new value with the stored one, using ordinal comparison for strings and == for value types,
 * and notifies under its own property name only when they differ.
 */
using System;

namespace ZENLARIX.Models.Read.Trucking;

/// <summary>
/// A trailer.
/// </summary>
public class Trailer : AuditableModel
{
    private string _make;
    public string Make
    {
        get => _make;
        set
        {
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
    /// The year is nullable and unchecked, so any int or null is accepted.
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
    /// <summary>
    /// The marked number is stored and compared ordinally, so a change of case alone notifies.
    /// </summary>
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
    /// This is only a key. It is not checked against any Carrier here.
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
    /// This flag is independent of IsIncoming and IsOutgoing; nothing here links it to either.
    /// </summary>
    private bool _isFrontTrailer;
    public bool IsFrontTrailer
    {
        get => _isFrontTrailer;
        set
        {
            if (_isFrontTrailer == value)
                return;
            _isFrontTrailer = value;
            NotifyPropertyChanged("IsFrontTrailer");
        }
    }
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
    /// Owned is a plain flag. No carrier key or other field is cleared or set when it changes.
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
    private int _iD;
    public int ID
    {
        get => _iD;
        set
        {
            if (_iD == value)
                return;
            _iD = value;
            NotifyPropertyChanged("ID");
        }
    }
    /// <summary>
    /// Like MarkedNumber, the licence plate is compared ordinally.
    /// </summary>
    private string _licensePlate;
    public string LicensePlate
    {
        get => _licensePlate;
        set
        {
            if (string.Equals(_licensePlate, value, StringComparison.Ordinal))
                return;
            _licensePlate = value;
            NotifyPropertyChanged("LicensePlate");
        }
    }
    /// <summary>
    /// This combined string is stored, not computed. Changing MarkedNumber or LicensePlate leaves
    /// it as it was and raises no notification for it, so it changes only when set directly.
    /// </summary>
    private string _markedNumberAndLicensePlateNumber;
    public string MarkedNumberAndLicensePlateNumber
    {
        get => _markedNumberAndLicensePlateNumber;
        set
        {
            if (string.Equals(_markedNumberAndLicensePlateNumber, value, StringComparison.Ordinal))
                return;
            _markedNumberAndLicensePlateNumber = value;
            NotifyPropertyChanged("MarkedNumberAndLicensePlateNumber");
        }
    }
}
