/*
 * Holds one tank's ID, the plant it belongs to and its description, calling NotifyPropertyChanged
 * only when a setter gets a different value.
 */
using System;

namespace ZENLARIX.Models.Read.Plants;

/// <summary>
/// A tank that feeds a plant.
/// </summary>
public class Tank : AuditableModel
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
    private int _plantID;
    public int PlantID
    {
        get => _plantID;
        set
        {
            if (_plantID == value)
                return;
            _plantID = value;
            NotifyPropertyChanged("PlantID");
        }
    }
    private string _description;
    public string Description
    {
        get => _description;
        set
        {
            // Case-sensitive ordinal check, so "Tank 1" to "tank 1" raises a notification.
            if (string.Equals(_description, value, StringComparison.Ordinal))
                return;
            _description = value;
            NotifyPropertyChanged("Description");
        }
    }
}
