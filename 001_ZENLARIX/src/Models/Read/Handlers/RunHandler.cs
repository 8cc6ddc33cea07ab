/*
 * One handler's committed inventory in a run, kept both as pounds and as a fraction. Each setter
 * notifies only when the value changes.
 */
using System;

namespace ZENLARIX.Models.Read.Handlers;

/// <summary>
/// A handler's share of a run's finished weight; the percentage is a fraction (0.25 for a quarter).
/// </summary>
public class RunHandler : BaseModel
{
    private string _handlerName;
    public string HandlerName
    {
        get => _handlerName;
        set
        {
            if (string.Equals(_handlerName, value, StringComparison.Ordinal))
                return;
            _handlerName = value;
            NotifyPropertyChanged("HandlerName");
        }
    }
    private decimal _inventoryLbsCommitted;
    public decimal InventoryLbsCommitted
    {
        get => _inventoryLbsCommitted;
        set
        {
            if (_inventoryLbsCommitted == value)
                return;
            _inventoryLbsCommitted = value;
            NotifyPropertyChanged("InventoryLbsCommitted");
        }
    }
    /// <summary>
    /// Stored as given and not computed from InventoryLbsCommitted. For example, 2,500 lbs of a
    /// 10,000 lb run is 0.25, which reads as 25% once multiplied by 100.
    /// </summary>
    private decimal _inventoryLbsCommittedPercentage;
    public decimal InventoryLbsCommittedPercentage
    {
        get => _inventoryLbsCommittedPercentage;
        set
        {
            if (_inventoryLbsCommittedPercentage == value)
                return;
            _inventoryLbsCommittedPercentage = value;
            NotifyPropertyChanged("InventoryLbsCommittedPercentage");
        }
    }
}
