/*
 * Filter on several carriers chosen as SimpleOption values. Its text lists each option's
 * Description separated by ", ", and its title comes from a resource string.
 */
using BriteLor.Properties;
using ZENLARIX.Models;
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters;

public class MultipleCarrierFilter : Filter
{
    private IEnumerable<SimpleOption> mySelectedCarriers;
    public IEnumerable<SimpleOption> SelectedCarriers
    {
        get { return mySelectedCarriers; }
        set
        {
            // Static Equals defers to the collection's own Equals, so only a collection it reports
            // as different triggers notifications.
            if (Equals(mySelectedCarriers, value)) { return; }
            mySelectedCarriers = value;

            NotifyPropertyChanged(nameof(TextualRepresentation));
            NotifyPropertyChanged(nameof(SelectedCarriers));
        }
    }

    [JsonIgnore]
    public override string TextualRepresentation => string.Join(", ", SelectedCarriers.Select(x => x.Description));

   [JsonIgnore]
   public override string Title => Strings.Carrier;
}
