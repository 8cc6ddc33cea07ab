/*
 * Filter for one scale, holding an ID and a display name. The text shows only the name, so the ID
 * setter notifies just ScaleID.
 */
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters
{
    public class ScaleFilter : Filter
    {
        private int myScaleID;
        public int ScaleID
        {
            get { return myScaleID; }
            set
            {
                if (myScaleID == value) { return; }
                myScaleID = value;
                NotifyPropertyChanged(nameof(ScaleID));
            }
        }

        private string myScaleName;
        public string ScaleName
        {
            get { return myScaleName; }
            set
            {
                // Ordinal, null-aware comparison: an identical name, or null over null, fires
                // nothing.
                if (string.Equals(myScaleName, value)) { return; }
                myScaleName = value;
                NotifyPropertyChanged(nameof(TextualRepresentation));
                NotifyPropertyChanged(nameof(ScaleName));
            }
        }

        /// <summary>
        /// A null name displays as an empty string.
        /// </summary>
        [JsonIgnore]
        public override string TextualRepresentation => $"{ScaleName ?? ""}";

        [JsonIgnore]
        public override string Title => "Scale";
    }
}
