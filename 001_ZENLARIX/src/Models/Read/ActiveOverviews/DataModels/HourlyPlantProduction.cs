/*
 * Records the weight in pounds a plant produced, tagged with a plant ID and a timestamp.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// Plant output in one interval.
/// </summary>
public class HourlyPlantProduction : BaseModel
{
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
    private DateTimeOffset _dTS;
    public DateTimeOffset DTS
    {
        get => _dTS;
        set
        {
            // Compared as instants, so the same moment written with a different offset is not a
            // change and raises nothing.
            if (_dTS == value)
                return;
            _dTS = value;
            NotifyPropertyChanged("DTS");
        }
    }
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
}
