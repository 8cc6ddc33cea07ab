/*
 * Filters a report by truck license plates. The chosen options live in one field, and assigning a
 * different sequence notifies listeners of both the display text and the selection.
 */
using ZENLARIX.Models;
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters;

public class TruckLicensePlateFilter : Filter
{
    private IEnumerable<SimpleOption> mySelectedLicensePlates;
    /// <summary>
    /// The plates are read from each option's Description.
    /// </summary>
    public IEnumerable<SimpleOption> SelectedLicensePlates
    {
        get { return mySelectedLicensePlates; }
        set
        {
            if (Equals(mySelectedLicensePlates, value)) { return; }
            mySelectedLicensePlates = value;

            // The text is announced before the selection property.
            NotifyPropertyChanged(nameof(TextualRepresentation));
            NotifyPropertyChanged(nameof(SelectedLicensePlates));
        }
    }

    /// <summary>
    /// This reads the stored sequence afresh each time, so a deferred LINQ query assigned to the
    /// property runs again on every read. The property must hold a non-null sequence when read.
    /// </summary>
    [JsonIgnore]
    public override string TextualRepresentation => string.Join(", ", SelectedLicensePlates.Select(x => x.Description));

    [JsonIgnore]
    public override string Title => "Truck License Plates";
}
