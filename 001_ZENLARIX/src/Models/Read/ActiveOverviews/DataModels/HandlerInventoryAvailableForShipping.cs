/*
 * Holds a handler's in-shell and meats bin counts and derives their total on read. Setters notify
 * only on change, and the total has no field of its own.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// How many bins of each product a handler has ready to ship.
/// </summary>
public class HandlerInventoryAvailableForShipping : BaseModel
{
    private int _handlerID;
    public int HandlerID
    {
        get => _handlerID;
        set
        {
            if (_handlerID == value)
                return;
            _handlerID = value;
            NotifyPropertyChanged("HandlerID");
        }
    }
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
    private int _inventoryInshellQuantity;
    public int InventoryInshellQuantity
    {
        get => _inventoryInshellQuantity;
        set
        {
            // Only the InventoryInshellQuantity name is raised here; the derived total raises no
            // event of its own.
            if (_inventoryInshellQuantity == value)
                return;
            _inventoryInshellQuantity = value;
            NotifyPropertyChanged("InventoryInshellQuantity");
        }
    }
    private int _inventoryMeatsQuantity;
    public int InventoryMeatsQuantity
    {
        get => _inventoryMeatsQuantity;
        set
        {
            if (_inventoryMeatsQuantity == value)
                return;
            _inventoryMeatsQuantity = value;
            NotifyPropertyChanged("InventoryMeatsQuantity");
        }
    }
    /// <summary>
    /// Recomputed on every read from the two counts, e.g. 12 in-shell plus 5 meats gives 17.
    /// </summary>
    public int InventoryTotalQuantity => InventoryInshellQuantity + InventoryMeatsQuantity;
}
