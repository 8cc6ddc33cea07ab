/*
 * Holds one field's information for one crop year: name, location text, address lines, postal
 * code, farming type, and optional state, city, county and irrigation district IDs. Each setter
 * compares the incoming value with the stored one and, only on a difference, stores it and calls
 * NotifyPropertyChanged with the property's name. No property is derived from another, so setting
 * one never changes the others.
 */
using System;

namespace ZENLARIX.Models.Read.Growers;

/// <summary>
/// Yearly field information.
/// </summary>
public class FieldInformation : AuditableModel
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
    private int _cropYear;
    public int CropYear
    {
        get => _cropYear;
        set
        {
            if (_cropYear == value)
                return;
            _cropYear = value;
            NotifyPropertyChanged("CropYear");
        }
    }
    private int _fieldID;
    public int FieldID
    {
        get => _fieldID;
        set
        {
            if (_fieldID == value)
                return;
            _fieldID = value;
            NotifyPropertyChanged("FieldID");
        }
    }
    /// <summary>
    /// Strings compare ordinally, so case counts: changing "North 40" to "north 40" notifies. Null
    /// and an empty string also count as different values.
    /// </summary>
    private string _name;
    public string Name
    {
        get => _name;
        set
        {
            if (string.Equals(_name, value, StringComparison.Ordinal))
                return;
            _name = value;
            NotifyPropertyChanged("Name");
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
    /// <summary>
    /// The three address lines are separate strings with no fill order enforced here, so
    /// AddressLine3 may hold text while AddressLine1 is null.
    /// </summary>
    private string _addressLine1;
    public string AddressLine1
    {
        get => _addressLine1;
        set
        {
            if (string.Equals(_addressLine1, value, StringComparison.Ordinal))
                return;
            _addressLine1 = value;
            NotifyPropertyChanged("AddressLine1");
        }
    }
    private string _addressLine2;
    public string AddressLine2
    {
        get => _addressLine2;
        set
        {
            if (string.Equals(_addressLine2, value, StringComparison.Ordinal))
                return;
            _addressLine2 = value;
            NotifyPropertyChanged("AddressLine2");
        }
    }
    private string _addressLine3;
    public string AddressLine3
    {
        get => _addressLine3;
        set
        {
            if (string.Equals(_addressLine3, value, StringComparison.Ordinal))
                return;
            _addressLine3 = value;
            NotifyPropertyChanged("AddressLine3");
        }
    }
    /// <summary>
    /// State, city and county are optional IDs. Lifted equality treats null as equal only to null,
    /// and nothing here checks that the city lies in the state.
    /// </summary>
    private int? _stateID;
    public int? StateID
    {
        get => _stateID;
        set
        {
            if (_stateID == value)
                return;
            _stateID = value;
            NotifyPropertyChanged("StateID");
        }
    }
    private int? _cityID;
    public int? CityID
    {
        get => _cityID;
        set
        {
            if (_cityID == value)
                return;
            _cityID = value;
            NotifyPropertyChanged("CityID");
        }
    }
    private int? _countyID;
    public int? CountyID
    {
        get => _countyID;
        set
        {
            if (_countyID == value)
                return;
            _countyID = value;
            NotifyPropertyChanged("CountyID");
        }
    }
    /// <summary>
    /// Held as a string, so leading zeros are kept and no format is checked.
    /// </summary>
    private string _postalCode;
    public string PostalCode
    {
        get => _postalCode;
        set
        {
            if (string.Equals(_postalCode, value, StringComparison.Ordinal))
                return;
            _postalCode = value;
            NotifyPropertyChanged("PostalCode");
        }
    }
    private int? _irrigationDistrictID;
    public int? IrrigationDistrictID
    {
        get => _irrigationDistrictID;
        set
        {
            if (_irrigationDistrictID == value)
                return;
            _irrigationDistrictID = value;
            NotifyPropertyChanged("IrrigationDistrictID");
        }
    }
    /// <summary>
    /// Enum value compared by its underlying number. FarmingTypeDescription is stored separately
    /// and is not derived from it, so setting one leaves the other as it was.
    /// </summary>
    private FarmingType _farmingTypeID;
    public FarmingType FarmingTypeID
    {
        get => _farmingTypeID;
        set
        {
            if (_farmingTypeID == value)
                return;
            _farmingTypeID = value;
            NotifyPropertyChanged("FarmingTypeID");
        }
    }
    private string _farmingTypeDescription;
    public string FarmingTypeDescription
    {
        get => _farmingTypeDescription;
        set
        {
            if (string.Equals(_farmingTypeDescription, value, StringComparison.Ordinal))
                return;
            _farmingTypeDescription = value;
            NotifyPropertyChanged("FarmingTypeDescription");
        }
    }
}
