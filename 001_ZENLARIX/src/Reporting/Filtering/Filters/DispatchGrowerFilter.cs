/*
 * Filter for one dispatch grower, carrying both an ID and a display name. Only the name feeds the
 * displayed text, so the two setters notify differently.
 */
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters
{
    public class DispatchGrowerFilter : Filter
    {
        private int myDispatchGrowerID;
        public int DispatchGrowerID
        {
            get { return myDispatchGrowerID; }
            set
            {
                if (myDispatchGrowerID == value) { return; }
                myDispatchGrowerID = value;
                // The ID does not appear in TextualRepresentation, so only the ID property itself
                // is notified.
                NotifyPropertyChanged(nameof(DispatchGrowerID));
            }
        }

        private string myDispatchGrowerName;
        public string DispatchGrowerName
        {
            get { return myDispatchGrowerName; }
            set
            {
                // Static string.Equals is an ordinal, case-sensitive comparison that treats two
                // nulls as equal.
                if (string.Equals(myDispatchGrowerName, value)) { return; }
                myDispatchGrowerName = value;
                NotifyPropertyChanged(nameof(TextualRepresentation));
                NotifyPropertyChanged(nameof(DispatchGrowerName));
            }
        }

        [JsonIgnore]
        public override string TextualRepresentation => $"{DispatchGrowerName ?? ""}";

        [JsonIgnore]
        public override string Title => "Dispatch Filter";
    }
}
