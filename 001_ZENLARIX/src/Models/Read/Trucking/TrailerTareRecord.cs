/*
 * Records one tare weight for a trailer, linked by the trailer's integer key. Its setters notify
 * only on a real change.
 */
using System;

namespace ZENLARIX.Models.Read.Trucking;

/// <summary>
/// A recorded tare weight of a trailer.
/// </summary>
public class TrailerTareRecord : AuditableModel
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
    private int _trailerID;
    public int TrailerID
    {
        get => _trailerID;
        set
        {
            if (_trailerID == value)
                return;
            _trailerID = value;
            NotifyPropertyChanged("TrailerID");
        }
    }
    /// <summary>
    /// Decimal equality ignores trailing zeros. Setting 15000.0 over 15000.00 is no change and
    /// leaves the stored scale as it was.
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
