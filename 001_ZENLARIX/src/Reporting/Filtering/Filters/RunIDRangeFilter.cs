/*
 * Filter on a run ID range with an optional minimum and maximum. Which bounds are present decides
 * the text format.
 */
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters;

public class RunIDRangeFilter : Filter
{
    private Nullable<int> myMinRunID;
    public Nullable<int> MinRunID
    {
        get { return myMinRunID; }
        set
        {
            // This resolves to object.Equals on the boxed nullables, so null over null, or an
            // equal number, returns early.
            if(int.Equals(myMinRunID, value)) { return; }
            myMinRunID = value;
            NotifyPropertyChanged(nameof(TextualRepresentation));
            NotifyPropertyChanged(nameof(MinRunID));
        }
    }

    private Nullable<int> myMaxRunID;
    public Nullable<int> MaxRunID
    {
        get { return myMaxRunID; }
        set
        {
            if(int.Equals(myMaxRunID, value)) { return; }
            myMaxRunID = value;
            NotifyPropertyChanged(nameof(TextualRepresentation));
            NotifyPropertyChanged(nameof(MaxRunID));
        }
    }

    [JsonIgnore]
    public override string TextualRepresentation { 
        get {
            // Min 2 and max 9 give "Run ID: 2 - 9". Min alone gives "Run ID > 2", and max alone
            // gives "Run ID < 9".
            if(MinRunID.HasValue && MaxRunID.HasValue) { return $"Run ID: {MinRunID} - {MaxRunID}"; }
            else if (MinRunID.HasValue) { return $"Run ID > {MinRunID}"; }
            else if (MaxRunID.HasValue) { return $"Run ID < {MaxRunID}"; }

            // With neither bound set the text is an empty string.
            return string.Empty;
        } 
    }

    [JsonIgnore]
    public override string Title => "Run Range";
}
