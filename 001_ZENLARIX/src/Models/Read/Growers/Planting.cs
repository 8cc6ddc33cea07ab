/*
 * Describes one planting: its grower and field, its variety and crop type, an optional default
 * handler and preferred run product type, a disabled flag and an optional legacy ID. Each setter
 * returns on an equal value; otherwise it stores the value and calls NotifyPropertyChanged with
 * the property's name.
 */
using System;

namespace ZENLARIX.Models.Read.Growers;

/// <summary>
/// A planting of a variety in a field.
/// </summary>
public class Planting : AuditableModel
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
    private int _growerID;
    public int GrowerID
    {
        get => _growerID;
        set
        {
            if (_growerID == value)
                return;
            _growerID = value;
            NotifyPropertyChanged("GrowerID");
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
    /// A variety ID held as a plain int with no range check; zero is stored like any other value.
    /// </summary>
    private int _staticVarietyID;
    public int StaticVarietyID
    {
        get => _staticVarietyID;
        set
        {
            if (_staticVarietyID == value)
                return;
            _staticVarietyID = value;
            NotifyPropertyChanged("StaticVarietyID");
        }
    }
    /// <summary>
    /// Enum compared by its underlying value. A new planting holds the enum's zero value until this
    /// is set.
    /// </summary>
    private CropType _cropTypeID;
    public CropType CropTypeID
    {
        get => _cropTypeID;
        set
        {
            if (_cropTypeID == value)
                return;
            _cropTypeID = value;
            NotifyPropertyChanged("CropTypeID");
        }
    }
    private int? _defaultHandlerID;
    public int? DefaultHandlerID
    {
        get => _defaultHandlerID;
        set
        {
            if (_defaultHandlerID == value)
                return;
            _defaultHandlerID = value;
            NotifyPropertyChanged("DefaultHandlerID");
        }
    }
    /// <summary>
    /// Nullable enum: null means no preference, and setting null over null does nothing.
    /// </summary>
    private ProductType? _preferredRunProductTypeID;
    public ProductType? PreferredRunProductTypeID
    {
        get => _preferredRunProductTypeID;
        set
        {
            if (_preferredRunProductTypeID == value)
                return;
            _preferredRunProductTypeID = value;
            NotifyPropertyChanged("PreferredRunProductTypeID");
        }
    }
    /// <summary>
    /// A flag only: nothing in this class hides or excludes a disabled planting. It defaults to
    /// false.
    /// </summary>
    private bool _isDisabled;
    public bool IsDisabled
    {
        get => _isDisabled;
        set
        {
            if (_isDisabled == value)
                return;
            _isDisabled = value;
            NotifyPropertyChanged("IsDisabled");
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
}
