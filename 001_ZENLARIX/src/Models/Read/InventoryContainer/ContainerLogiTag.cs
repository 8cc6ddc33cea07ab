/*
 * Links one tag string to an inventory container by InventoryContainerID, with its own ID, raising
 * a change notice only when a property's value actually changes.
 */
using System;

namespace ZENLARIX.Models.Read.InventoryContainer;

/// <summary>
/// A tracking tag attached to an inventory container.
/// </summary>
public class ContainerLogiTag : AuditableModel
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
    private int _inventoryContainerID;
    public int InventoryContainerID
    {
        get => _inventoryContainerID;
        set
        {
            if (_inventoryContainerID == value)
                return;
            _inventoryContainerID = value;
            NotifyPropertyChanged("InventoryContainerID");
        }
    }
    private string _logiTag;
    public string LogiTag
    {
        get => _logiTag;
        set
        {
            // Ordinal comparison means tags differing only in case or in trailing spaces are
            // stored as different values and each raises a notice.
            if (string.Equals(_logiTag, value, StringComparison.Ordinal))
                return;
            _logiTag = value;
            NotifyPropertyChanged("LogiTag");
        }
    }
}
