/*
 * Records one tare weight for a truck, linked by the truck's integer key. Its setters notify only
 * on a real change.
 */
using System;

namespace ZENLARIX.Models.Read.Trucking;

/// <summary>
/// A recorded tare weight of a truck.
/// </summary>
public class TruckTareRecord : AuditableModel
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
    private int _truckID;
    public int TruckID
    {
        get => _truckID;
        set
        {
            if (_truckID == value)
                return;
            _truckID = value;
            NotifyPropertyChanged("TruckID");
        }
    }
    /// <summary>
    /// Because decimal equality ignores trailing zeros, 20000.0 and 20000.00 are treated as equal
    /// and raise nothing.
    /// </summary>
    private decimal _tareWeightLbs;
    public decimal TareWeightLbs
    {
        get => _tareWeightLbs;
        set
        {
            if (_tareWeightLbs == value)
                return;
            _tareWeightLbs = value;
            NotifyPropertyChanged("TareWeightLbs");
        }
    }
}
