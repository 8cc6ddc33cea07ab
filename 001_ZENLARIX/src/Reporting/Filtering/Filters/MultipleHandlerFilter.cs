/*
 * Filter on several handlers chosen as SimpleOption values. The text shows their Descriptions
 * joined by ", ", so "North" and "South" give "North, South".
 */
using ZENLARIX.Models;
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters;

public class MultipleHandlerFilter : Filter
{
    private IEnumerable<SimpleOption> mySelectedHandlers;
    public IEnumerable<SimpleOption> SelectedHandlers
    {
        get { return mySelectedHandlers; }
        set
        {
            // Equality is delegated to the collection's Equals; when it reports a change, the
            // derived text is notified too.
            if (Equals(mySelectedHandlers, value)) { return; }
            mySelectedHandlers = value;
            NotifyPropertyChanged(nameof(TextualRepresentation));
            NotifyPropertyChanged(nameof(SelectedHandlers));
        }
    }

    [JsonIgnore]
    public override string TextualRepresentation => string.Join(", ", SelectedHandlers.Select(x => x.Description));

    [JsonIgnore]
    public override string Title => "Handlers";
}
