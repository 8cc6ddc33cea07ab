/*
 * Keys a net weight in pounds by an integer crop year; both setters skip values equal to the
 * stored ones.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// Net weight received in a crop year.
/// </summary>
public class NetWeightReceivedByCropYear : BaseModel
{
    private int _cropYear;
    public int CropYear
    {
        get => _cropYear;
        set
        {
            // Stored as a plain int with no range check; 0 is the default, so setting it first
            // raises nothing.
            if (_cropYear == value)
                return;
            _cropYear = value;
            NotifyPropertyChanged("CropYear");
        }
    }
    private decimal _netWeightLbs;
    public decimal NetWeightLbs
    {
        get => _netWeightLbs;
        set
        {
            if (_netWeightLbs == value)
                return;
            _netWeightLbs = value;
            NotifyPropertyChanged("NetWeightLbs");
        }
    }
}
