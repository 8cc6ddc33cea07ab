/*
 * Filter for one site, keeping an ID and a description. The description is the displayed text, so
 * only its setter also notifies TextualRepresentation.
 */
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters
{
    public class SiteFilter : Filter
    {
        private int mySiteID;
        public int SiteID
        {
            get { return mySiteID; }
            set
            {
                // The site ID never appears in the text, so only SiteID is notified on change.
                if (mySiteID == value) { return; }
                mySiteID = value;
                NotifyPropertyChanged(nameof(SiteID));
            }
        }

        private string mySiteDescription;
        public string SiteDescription
        {
            get { return mySiteDescription; }
            set
            {
                // Static string.Equals is ordinal and counts two nulls as equal.
                if (string.Equals(mySiteDescription, value)) { return; }
                mySiteDescription = value;
                NotifyPropertyChanged(nameof(TextualRepresentation));
                NotifyPropertyChanged(nameof(SiteDescription));
            }
        }

        [JsonIgnore]
        public override string TextualRepresentation => $"{SiteDescription ?? ""}";

        [JsonIgnore]
        public override string Title => "Site";
    }
}
