/*
 * Holds a truck's plate, marked number, make, model, year and colour, plus an optional carrier key
 * and an integer key. Each setter stores a new value and notifies with the property's name only
 * when the value differs, using ordinal comparison for strings.
 */
using System;

namespace ZENLARIX.Models.Read.Trucking;

/// <summary>
/// A truck.
/// </summary>
public class Truck : AuditableModel
{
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
    /// The plate is compared ordinally, so "ab 123" and "AB 123" count as different and notify.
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
    /// The year is nullable with no range check. Null and 0 are distinct, so moving between them
    /// notifies.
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
    /// Only the carrier's key is held here, and null is allowed. No Carrier object is loaded or
    /// checked in this model.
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
}
