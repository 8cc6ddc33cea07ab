/*
 * Records a change to a run in one crop year. It holds the original grower, field and static
 * variety and the updated set of the same three, with grower and field each kept as an ID, an
 * information ID and a name, and variety as an ID and a description. It also holds a free-text
 * description and the ID and full name of a user. Both sides are plain properties; nothing here
 * compares them or requires the updated values to differ. Each setter compares before storing and
 * notifies only on a change.
 */
using System;

namespace ZENLARIX.Models.Write.Plants;

/// <summary>
/// A run restructure to save.
/// </summary>
public class RunRestructure : EditableModel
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
    /// CropYear and RunID are not checked against each other, so any pair of ints is stored.
    /// </summary>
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
    private int _runID;
    public int RunID
    {
        get => _runID;
        set
        {
            if (_runID == value)
                return;
            _runID = value;
            NotifyPropertyChanged("RunID");
        }
    }
    /// <summary>
    /// The grower is held by ID and by information ID, with the name alongside; the setters keep no
    /// link between them, so setting one leaves the others unchanged.
    /// </summary>
    private int _originalGrowerID;
    public int OriginalGrowerID
    {
        get => _originalGrowerID;
        set
        {
            if (_originalGrowerID == value)
                return;
            _originalGrowerID = value;
            NotifyPropertyChanged("OriginalGrowerID");
        }
    }
    private int _originalGrowerInformationID;
    public int OriginalGrowerInformationID
    {
        get => _originalGrowerInformationID;
        set
        {
            if (_originalGrowerInformationID == value)
                return;
            _originalGrowerInformationID = value;
            NotifyPropertyChanged("OriginalGrowerInformationID");
        }
    }
    /// <summary>
    /// The name is stored beside the IDs: changing OriginalGrowerID does not update it, and it
    /// compares ordinally, so a change in case alone notifies.
    /// </summary>
    private string _originalGrowerName;
    public string OriginalGrowerName
    {
        get => _originalGrowerName;
        set
        {
            if (string.Equals(_originalGrowerName, value, StringComparison.Ordinal))
                return;
            _originalGrowerName = value;
            NotifyPropertyChanged("OriginalGrowerName");
        }
    }
    /// <summary>
    /// The field follows the same pattern as the grower: its ID, information ID and name are each
    /// set on their own.
    /// </summary>
    private int _originalFieldID;
    public int OriginalFieldID
    {
        get => _originalFieldID;
        set
        {
            if (_originalFieldID == value)
                return;
            _originalFieldID = value;
            NotifyPropertyChanged("OriginalFieldID");
        }
    }
    /// <summary>
    /// Like every int here, this defaults to 0, so an unset value and an explicit 0 look the same.
    /// </summary>
    private int _originalFieldInformationID;
    public int OriginalFieldInformationID
    {
        get => _originalFieldInformationID;
        set
        {
            if (_originalFieldInformationID == value)
                return;
            _originalFieldInformationID = value;
            NotifyPropertyChanged("OriginalFieldInformationID");
        }
    }
    private string _originalFieldName;
    public string OriginalFieldName
    {
        get => _originalFieldName;
        set
        {
            if (string.Equals(_originalFieldName, value, StringComparison.Ordinal))
                return;
            _originalFieldName = value;
            NotifyPropertyChanged("OriginalFieldName");
        }
    }
    /// <summary>
    /// The variety has only an ID and a description, with no information ID, unlike the grower and
    /// the field.
    /// </summary>
    private int _originalStaticVarietyID;
    public int OriginalStaticVarietyID
    {
        get => _originalStaticVarietyID;
        set
        {
            if (_originalStaticVarietyID == value)
                return;
            _originalStaticVarietyID = value;
            NotifyPropertyChanged("OriginalStaticVarietyID");
        }
    }
    private string _originalStaticVarietyDescription;
    public string OriginalStaticVarietyDescription
    {
        get => _originalStaticVarietyDescription;
        set
        {
            if (string.Equals(_originalStaticVarietyDescription, value, StringComparison.Ordinal))
                return;
            _originalStaticVarietyDescription = value;
            NotifyPropertyChanged("OriginalStaticVarietyDescription");
        }
    }
    /// <summary>
    /// The updated set matches the original one field for field, so a restructure that moves only
    /// the field can leave the grower values equal on both sides.
    /// </summary>
    private int _updatedGrowerID;
    public int UpdatedGrowerID
    {
        get => _updatedGrowerID;
        set
        {
            if (_updatedGrowerID == value)
                return;
            _updatedGrowerID = value;
            NotifyPropertyChanged("UpdatedGrowerID");
        }
    }
    private int _updatedGrowerInformationID;
    public int UpdatedGrowerInformationID
    {
        get => _updatedGrowerInformationID;
        set
        {
            if (_updatedGrowerInformationID == value)
                return;
            _updatedGrowerInformationID = value;
            NotifyPropertyChanged("UpdatedGrowerInformationID");
        }
    }
    /// <summary>
    /// Because each property notifies on its own, filling in the updated grower raises up to three
    /// separate notifications, and an observer may see the ID change before the name does.
    /// </summary>
    private string _updatedGrowerName;
    public string UpdatedGrowerName
    {
        get => _updatedGrowerName;
        set
        {
            if (string.Equals(_updatedGrowerName, value, StringComparison.Ordinal))
                return;
            _updatedGrowerName = value;
            NotifyPropertyChanged("UpdatedGrowerName");
        }
    }
    /// <summary>
    /// The updated field follows the same rule: its ID, information ID and name may be set in any
    /// order.
    /// </summary>
    private int _updatedFieldID;
    public int UpdatedFieldID
    {
        get => _updatedFieldID;
        set
        {
            if (_updatedFieldID == value)
                return;
            _updatedFieldID = value;
            NotifyPropertyChanged("UpdatedFieldID");
        }
    }
    private int _updatedFieldInformationID;
    public int UpdatedFieldInformationID
    {
        get => _updatedFieldInformationID;
        set
        {
            if (_updatedFieldInformationID == value)
                return;
            _updatedFieldInformationID = value;
            NotifyPropertyChanged("UpdatedFieldInformationID");
        }
    }
    private string _updatedFieldName;
    public string UpdatedFieldName
    {
        get => _updatedFieldName;
        set
        {
            if (string.Equals(_updatedFieldName, value, StringComparison.Ordinal))
                return;
            _updatedFieldName = value;
            NotifyPropertyChanged("UpdatedFieldName");
        }
    }
    /// <summary>
    /// UpdatedStaticVarietyID pairs with UpdatedStaticVarietyDescription, but nothing derives one
    /// from the other.
    /// </summary>
    private int _updatedStaticVarietyID;
    public int UpdatedStaticVarietyID
    {
        get => _updatedStaticVarietyID;
        set
        {
            if (_updatedStaticVarietyID == value)
                return;
            _updatedStaticVarietyID = value;
            NotifyPropertyChanged("UpdatedStaticVarietyID");
        }
    }
    private string _updatedStaticVarietyDescription;
    public string UpdatedStaticVarietyDescription
    {
        get => _updatedStaticVarietyDescription;
        set
        {
            if (string.Equals(_updatedStaticVarietyDescription, value, StringComparison.Ordinal))
                return;
            _updatedStaticVarietyDescription = value;
            NotifyPropertyChanged("UpdatedStaticVarietyDescription");
        }
    }
    /// <summary>
    /// This is free text with ordinal comparison, and null and empty are different values, so
    /// replacing null with an empty string notifies.
    /// </summary>
    private string _restructureDescription;
    public string RestructureDescription
    {
        get => _restructureDescription;
        set
        {
            if (string.Equals(_restructureDescription, value, StringComparison.Ordinal))
                return;
            _restructureDescription = value;
            NotifyPropertyChanged("RestructureDescription");
        }
    }
    /// <summary>
    /// The user's ID and full name are set separately, like the grower and field values, and
    /// nothing here checks that they match.
    /// </summary>
    private int _zENLARIXUserID;
    public int ZENLARIXUserID
    {
        get => _zENLARIXUserID;
        set
        {
            if (_zENLARIXUserID == value)
                return;
            _zENLARIXUserID = value;
            NotifyPropertyChanged("ZENLARIXUserID");
        }
    }
    private string _zENLARIXUserFullName;
    public string ZENLARIXUserFullName
    {
        get => _zENLARIXUserFullName;
        set
        {
            // Ordinal check: a full name that differs only in case is treated as new and notifies.
            if (string.Equals(_zENLARIXUserFullName, value, StringComparison.Ordinal))
                return;
            _zENLARIXUserFullName = value;
            NotifyPropertyChanged("ZENLARIXUserFullName");
        }
    }
}
