/*
 * Filter for one grower holding an ID and a display name. The name alone drives the displayed
 * text, so the ID setter skips notifying it.
 */
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters
{
    public class GrowerFilter : Filter
    {
        private int myGrowerID;
        public int GrowerID
        {
            get { return myGrowerID; }
            set
            {
                if (myGrowerID == value) { return; }
                myGrowerID = value;
                NotifyPropertyChanged(nameof(GrowerID));
            }
        }

        private string myGrowerName;
        public string GrowerName
        {
            get { return myGrowerName; }
            set
            {
                // The comparison is ordinal, case-sensitive and null-aware: reassigning an equal
                // string, or null over null, returns early.
                if (string.Equals(myGrowerName, value)) { return; }
                myGrowerName = value;
                NotifyPropertyChanged(nameof(TextualRepresentation));
                NotifyPropertyChanged(nameof(GrowerName));
            }
        }

        /// <summary>
        /// A null name yields an empty string.
        /// </summary>
        [JsonIgnore]
        public override string TextualRepresentation => $"{GrowerName ?? ""}";

        [JsonIgnore]
        public override string Title => "Grower";
    }
}
