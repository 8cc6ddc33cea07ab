/*
 * Holds a plant's ID, description and produced weight in pounds, raising PropertyChanged per
 * property only when its value changes.
 */
using System;

namespace ZENLARIX.Models.Read.ActiveOverviews.DataModels;

/// <summary>
/// A plant's production.
/// </summary>
public class PlantProduction : BaseModel
{
    private int _plantID;
    public int PlantID
    {
        get => _plantID;
        set
        {
            // Same int plant ID as HourlyPlantProduction.PlantID, but this record carries no
            // timestamp, only one weight figure.
            if (_plantID == value)
                return;
            _plantID = value;
            NotifyPropertyChanged("PlantID");
        }
    }
    private string _plantDescription;
    public string PlantDescription
    {
        get => _plantDescription;
        set
        {
            if (string.Equals(_plantDescription, value, StringComparison.Ordinal))
                return;
            _plantDescription = value;
            NotifyPropertyChanged("PlantDescription");
        }
    }
    private decimal _weightLbs;
    public decimal WeightLbs
    {
        get => _weightLbs;
        set
        {
            // Zero is the default, so assigning 0 to a fresh instance is no change.
            if (_weightLbs == value)
                return;
            _weightLbs = value;
            NotifyPropertyChanged("WeightLbs");
        }
    }
}
