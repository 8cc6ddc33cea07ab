/*
 * Filters a report by trailer owners. The options sit in one field, and both the selection and its
 * joined display text are announced whenever a different sequence is assigned.
 */
using ZENLARIX.Models;
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters;

public class TrailerOwnerFilter : Filter
{
    private IEnumerable<SimpleOption> mySelectedTrailerOwners;
    /// <summary>
    /// The owners' names are read from each option's Description.
    /// </summary>
    public IEnumerable<SimpleOption> SelectedTrailerOwners
    {
        get { return mySelectedTrailerOwners; }
        set
        {
            // The comparison is by the static object.Equals, so only an identical reference, or
            // null twice, skips the update.
            if (Equals(mySelectedTrailerOwners, value)) { return; }
            mySelectedTrailerOwners = value;

            NotifyPropertyChanged(nameof(TextualRepresentation));
            NotifyPropertyChanged(nameof(SelectedTrailerOwners));
        }
    }

    /// <summary>
    /// The text is rebuilt from the stored options on every read. It is kept out of JSON, and so is
    /// the constant Title below.
    /// </summary>
    [JsonIgnore]
    public override string TextualRepresentation => string.Join(", ", SelectedTrailerOwners.Select(x => x.Description));

    [JsonIgnore]
    public override string Title => "Trailer Owners";
}
