/*
 * Holds a receiving site for saving: its description, three location ids, an optional full
 * Location object, and two weight certificate modes, one for inbound loads and one for bins. Each
 * setter returns early on an unchanged value and otherwise stores it and calls
 * NotifyPropertyChanged with the property name.
 */
using System;
using ZENLARIX.Models.Write.Identities;

namespace ZENLARIX.Models.Write;

/// <summary>
/// A receiving site to save.
/// </summary>
public class Site : EditableModel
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
    private string _description;
    public string Description
    {
        get => _description;
        set
        {
            // The comparison is ordinal, so a description that differs only in case is stored as a
            // change.
            if (string.Equals(_description, value, StringComparison.Ordinal))
                return;
            _description = value;
            NotifyPropertyChanged("Description");
        }
    }
    private int _locationID;
    public int LocationID
    {
        get => _locationID;
        set
        {
            if (_locationID == value)
                return;
            _locationID = value;
            NotifyPropertyChanged("LocationID");
        }
    }
    /// <summary>
    /// LocationID, LocationStateID and LocationCountryID are separate plain fields. Setting
    /// Location does not update them, and setting them does not update Location, so callers keep
    /// them in step.
    /// </summary>
    private int _locationStateID;
    public int LocationStateID
    {
        get => _locationStateID;
        set
        {
            if (_locationStateID == value)
                return;
            _locationStateID = value;
            NotifyPropertyChanged("LocationStateID");
        }
    }
    private int _locationCountryID;
    public int LocationCountryID
    {
        get => _locationCountryID;
        set
        {
            if (_locationCountryID == value)
                return;
            _locationCountryID = value;
            NotifyPropertyChanged("LocationCountryID");
        }
    }
    private Location _location;
    public Location Location
    {
        get => _location;
        set
        {
            // The static object.Equals is true for the same reference or two nulls and false when
            // only one side is null. Otherwise it defers to Location's own Equals, so whether an
            // equal-valued copy notifies depends on that type.
            if (object.Equals(_location, value))
                return;
            _location = value;
            NotifyPropertyChanged("Location");
        }
    }
    /// <summary>
    /// The inbound and bin modes are independent, and each holds the enum's zero value until set.
    /// </summary>
    private WeightCertMode _inboundWeightCertMode;
    public WeightCertMode InboundWeightCertMode
    {
        get => _inboundWeightCertMode;
        set
        {
            if (_inboundWeightCertMode == value)
                return;
            _inboundWeightCertMode = value;
            NotifyPropertyChanged("InboundWeightCertMode");
        }
    }
    private WeightCertMode _binWeightCertMode;
    public WeightCertMode BinWeightCertMode
    {
        get => _binWeightCertMode;
        set
        {
            if (_binWeightCertMode == value)
                return;
            _binWeightCertMode = value;
            NotifyPropertyChanged("BinWeightCertMode");
        }
    }
}
