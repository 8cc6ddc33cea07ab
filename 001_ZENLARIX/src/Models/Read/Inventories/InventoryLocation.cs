/*
 * Records where an inventory is stored: an AreaID, an Area object and a description, each raising
 * a change notice only when its value differs.
 */
using System;
using ZENLARIX.Models.Read.Areas;

namespace ZENLARIX.Models.Read.Inventories;

/// <summary>
/// Where an inventory is stored.
/// </summary>
public class InventoryLocation : AuditableModel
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
    private int _areaID;
    public int AreaID
    {
        get => _areaID;
        set
        {
            if (_areaID == value)
                return;
            _areaID = value;
            NotifyPropertyChanged("AreaID");
        }
    }
    private Area _area;
    public Area Area
    {
        get => _area;
        set
        {
            // AreaID and Area have independent setters; assigning one neither updates the other
            // nor raises its notice. object.Equals treats two nulls as equal and otherwise defers
            // to the Area's Equals.
            if (object.Equals(_area, value))
                return;
            _area = value;
            NotifyPropertyChanged("Area");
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
}
