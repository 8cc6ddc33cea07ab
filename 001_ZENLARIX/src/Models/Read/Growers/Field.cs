/*
 * Describes a grower's field for reading: its grower, its current yearly information, and optional
 * handler and product preferences. Each setter skips an equal value; otherwise it stores the value
 * and calls NotifyPropertyChanged with the property's name, so an unchanged assignment sends no
 * notification.
 */
using System;

namespace ZENLARIX.Models.Read.Growers;

/// <summary>
/// A grower's field with its current yearly information.
/// </summary>
public class Field : AuditableModel
{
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
    /// <summary>
    /// Compared with object.Equals: two nulls or the same reference return early, and otherwise the
    /// stored object's Equals decides. Replacing this object leaves CurrentFieldInformationID as it
    /// was.
    /// </summary>
    private FieldInformation _currentFieldInformation;
    public FieldInformation CurrentFieldInformation
    {
        get => _currentFieldInformation;
        set
        {
            if (object.Equals(_currentFieldInformation, value))
                return;
            _currentFieldInformation = value;
            NotifyPropertyChanged("CurrentFieldInformation");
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
    /// Nullable enum: null never equals a defined value, so clearing a set preference notifies
    /// once.
    /// </summary>
    private ProductType? _preferredRunProductType;
    public ProductType? PreferredRunProductType
    {
        get => _preferredRunProductType;
        set
        {
            if (_preferredRunProductType == value)
                return;
            _preferredRunProductType = value;
            NotifyPropertyChanged("PreferredRunProductType");
        }
    }
    private bool _loadsReceived;
    public bool LoadsReceived
    {
        get => _loadsReceived;
        set
        {
            if (_loadsReceived == value)
                return;
            _loadsReceived = value;
            NotifyPropertyChanged("LoadsReceived");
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
    /// Set on its own, apart from CurrentFieldInformation; nothing here keeps the two in step.
    /// </summary>
    private int _currentFieldInformationID;
    public int CurrentFieldInformationID
    {
        get => _currentFieldInformationID;
        set
        {
            if (_currentFieldInformationID == value)
                return;
            _currentFieldInformationID = value;
            NotifyPropertyChanged("CurrentFieldInformationID");
        }
    }
}
