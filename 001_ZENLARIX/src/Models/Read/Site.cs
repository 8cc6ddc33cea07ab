/*
 * Holds a site's ID and description, three location IDs, a Location object and two WeightCertMode
 * settings, with audit data from AuditableModel. Each setter skips values equal to the stored one.
 * Otherwise it stores the new value and calls NotifyPropertyChanged with the property name, so
 * listeners hear only real changes.
 */
using ZENLARIX.Models.Read.Identities;
using System;

namespace ZENLARIX.Models.Read;

public class Site : AuditableModel
{
    private int _id;
    public int ID
    {
        get => _id;
        set
        {
            if (_id == value)
                return;
            _id = value;
            NotifyPropertyChanged("ID");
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
    private int _locationID;
    /// <summary>
    /// LocationID, LocationStateID, LocationCountryID and Location are four independent fields.
    /// Setting one leaves the others as they were, so code that moves a site to another location
    /// must set each of them itself.
    /// </summary>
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
            // object.Equals returns true for two nulls and false for null versus an object;
            // otherwise it defers to Location's Equals. Unless that is overridden, a different
            // instance with the same contents still counts as a change and notifies.
            if (object.Equals(_location, value))
                return;
            _location = value;
            NotifyPropertyChanged("Location");
        }
    }
    private WeightCertMode _inboundWeightCertMode;
    public WeightCertMode InboundWeightCertMode
    {
        get => _inboundWeightCertMode;
        set
        {
            // The inbound and bin modes are stored separately and may differ. Enum values compare
            // by their underlying number.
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
