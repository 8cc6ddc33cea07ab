/*
 * Holds one grower's weight for one crop year. Each setter returns early on an equal value;
 * otherwise it stores the new value and calls NotifyPropertyChanged with the property's name.
 */
using System;

namespace ZENLARIX.Models.Read.Growers;

/// <summary>
/// A grower's position in one crop year.
/// </summary>
public class CropYearPosition : BaseModel
{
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
    private int _growerID;
    public int GrowerID
    {
        get => _growerID;
        set
        {
            if (_growerID == value)
                return;
            _growerID = value;
            NotifyPropertyChanged("GrowerID");
        }
    }
    /// <summary>
    /// Null stays distinct from zero. Decimal equality ignores scale, so setting 5.00 over 5.0
    /// sends no notification and keeps 5.0.
    /// </summary>
    private decimal? _weightLbs;
    public decimal? WeightLbs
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
}
