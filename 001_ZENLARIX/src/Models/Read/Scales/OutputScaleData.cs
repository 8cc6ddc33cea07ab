/*
 * Holds one scale reading that is tied to a run and a plant output by integer keys. Each of its
 * five properties stores its value in a private field and calls NotifyPropertyChanged with the
 * property's name only when the new value differs from the stored one.
 */
using System;

namespace ZENLARIX.Models.Read.Scales;

/// <summary>
/// A weight read from a plant output scale.
/// </summary>
public class OutputScaleData : AuditableModel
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
    private int _plantOutputID;
    public int PlantOutputID
    {
        get => _plantOutputID;
        set
        {
            if (_plantOutputID == value)
                return;
            _plantOutputID = value;
            NotifyPropertyChanged("PlantOutputID");
        }
    }
    /// <summary>
    /// Decimal equality ignores trailing zeros. Setting 12.5 over a stored 12.50 counts as no
    /// change, so the field keeps 12.50 and nothing is notified.
    /// </summary>
    private decimal _weightLbs;
    public decimal WeightLbs
    {
        get => _weightLbs;
        set
        {
            if (_weightLbs == value)
                return;
            _weightLbs = value;
            NotifyPropertyChanged("WeightLbs");
        }
    }
    /// <summary>
    /// The status enum is compared by its underlying value, so a notification is raised only when
    /// the new status differs.
    /// </summary>
    private OutputScaleDataStatus _status;
    public OutputScaleDataStatus Status
    {
        get => _status;
        set
        {
            if (_status == value)
                return;
            _status = value;
            NotifyPropertyChanged("Status");
        }
    }
}
