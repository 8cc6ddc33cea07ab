/*
 * Filters a report by truck owners. Assigning a new selection stores it and raises change notices
 * for both it and the owner names joined for display.
 */
using ZENLARIX.Models;
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters;

public class TruckOwnerFilter : Filter
{
    private IEnumerable<SimpleOption> mySelectedTruckOwners;
    /// <summary>
    /// The owners' names are read from each option's Description.
    /// </summary>
    public IEnumerable<SimpleOption> SelectedTruckOwners
    {
        get { return mySelectedTruckOwners; }
        set
        {
            // A repeat assignment of the same instance changes nothing and notifies no one.
            if (Equals(mySelectedTruckOwners, value)) { return; }
            mySelectedTruckOwners = value;

            NotifyPropertyChanged(nameof(TextualRepresentation));
            NotifyPropertyChanged(nameof(SelectedTruckOwners));
        }
    }

    /// <summary>
    /// Options whose Descriptions are "North Farms" and "Lee" render as "North Farms, Lee". An
    /// empty selection renders as "".
    /// </summary>
    [JsonIgnore]
    public override string TextualRepresentation => string.Join(", ", SelectedTruckOwners.Select(x => x.Description));

    [JsonIgnore]
    public override string Title => "Truck Owners";
}
