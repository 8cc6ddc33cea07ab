/*
 * Grid column that takes a nullable decimal weight held in pounds and shows it converted to the
 * unit in Globals.DefaultWeightUnit.
 */
using ZENLARIX.Utilities;
using MudBlazor;

// Note: Requires the 'Globals' class
namespace ZENLARIX.Mobile.Components.DataGrid;

public class WeightColumn<T> : PropertyColumn<T, decimal?>
{
    protected override object CellContent(T item)
    {
        return UnitConversion.ConvertWeightFromLbs((decimal?)base.CellContent(item), Globals.DefaultWeightUnit);
    }
}
