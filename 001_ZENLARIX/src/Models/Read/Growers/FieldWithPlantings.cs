using System.Collections.Generic;

namespace ZENLARIX.Models.Read.Growers;

/// <summary>
/// A field as IFieldModule.LoadWithPlantings returns it: the field together with its plantings.
/// </summary>
public class FieldWithPlantings : Field
{
    private List<Planting> _plantings;
    public List<Planting> Plantings
    {
        get => _plantings;
        set
        {
            if (object.Equals(_plantings, value))
                return;
            _plantings = value;
            NotifyPropertyChanged("Plantings");
        }
    }
}
