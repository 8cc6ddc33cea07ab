/*
 * Filter on an explicit list of run IDs, shown as "Run IDs: " followed by the IDs joined with ",
 * ". For example, [12, 40] gives "Run IDs: 12, 40".
 */
using ZENLARIX.Models;
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters;

public class RunIDFilter : Filter
{
    private List<int> myRunIDs;
    public List<int> RunIDs
    {
        get { return myRunIDs; }
        set
        {
            // Reference comparison: only assigning a different list instance notifies.
            if (Equals(myRunIDs, value)) { return; }
            myRunIDs = value;
            NotifyPropertyChanged(nameof(TextualRepresentation));
            NotifyPropertyChanged(nameof(RunIDs));
        }
    }
    [JsonIgnore]
    public override string TextualRepresentation => "Run IDs: " + string.Join(", ", RunIDs);
    

    [JsonIgnore]
    public override string Title => "Run #s";
}
