/*
 * Filter on an explicit list of load IDs, displayed as "Load IDs: " plus the IDs joined by ", ".
 * For example, [3, 8] gives "Load IDs: 3, 8".
 */
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters;

public class LoadIDFilter : Filter
{
    private List<int> myLoadIDs;
    public List<int> LoadIDs
    {
        get { return myLoadIDs; }
        set
        {
            // List<int> compares by reference, so only a different list instance notifies.
            if (Equals(myLoadIDs, value)) { return; }
            myLoadIDs = value;
            NotifyPropertyChanged(nameof(TextualRepresentation));
            NotifyPropertyChanged(nameof(LoadIDs));
        }
    }
    [JsonIgnore]
    public override string TextualRepresentation => "Load IDs: " + string.Join(", ", LoadIDs);


    [JsonIgnore]
    public override string Title => "Load #s";
}
