/*
 * Describes one designed inventory process: its BriteLorInventoryProcessType, a description, an
 * optional default area, whether it changes inventory multiplicity, and an optional retirement
 * time. Each setter stores a differing value and calls the inherited NotifyPropertyChanged with
 * the property's name.
 */
using System;

namespace ZENLARIX.Models.Read.InventoryProcess;

/// <summary>
/// A designed inventory process.
/// </summary>
public class InventoryProcessDesign : AuditableModel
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
    private BriteLorInventoryProcessType _briteLorInventoryProcessType;
    public BriteLorInventoryProcessType BriteLorInventoryProcessType
    {
        get => _briteLorInventoryProcessType;
        set
        {
            // Enum values compare by their underlying number.
            if (_briteLorInventoryProcessType == value)
                return;
            _briteLorInventoryProcessType = value;
            NotifyPropertyChanged("BriteLorInventoryProcessType");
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
    private int? _defaultAreaID;
    public int? DefaultAreaID
    {
        get => _defaultAreaID;
        set
        {
            // DefaultAreaID may be null; null equals only null, so switching between null and 0 is
            // a change.
            if (_defaultAreaID == value)
                return;
            _defaultAreaID = value;
            NotifyPropertyChanged("DefaultAreaID");
        }
    }
    private bool _changesInventoryMultiplicity;
    public bool ChangesInventoryMultiplicity
    {
        get => _changesInventoryMultiplicity;
        set
        {
            if (_changesInventoryMultiplicity == value)
                return;
            _changesInventoryMultiplicity = value;
            NotifyPropertyChanged("ChangesInventoryMultiplicity");
        }
    }
    private DateTimeOffset? _retiredDTS;
    public DateTimeOffset? RetiredDTS
    {
        get => _retiredDTS;
        set
        {
            // DateTimeOffset equality compares instants, not offsets, so setting the same moment
            // with a different offset raises nothing and keeps the old offset.
            if (_retiredDTS == value)
                return;
            _retiredDTS = value;
            NotifyPropertyChanged("RetiredDTS");
        }
    }
}
