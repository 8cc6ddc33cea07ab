/*
 * Filter on a load ID range where either bound may be absent. The wording of the text depends on
 * which bounds are set.
 */
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters
{
    public class LoadIDRangeFilter : Filter
    {
        private Nullable<int> myMinLoadID;
        public Nullable<int> MinLoadID
        {
            get { return myMinLoadID; }
            set
            {
                // This resolves to object.Equals on boxed values, so null over null, or an equal
                // number, returns early.
                if (int.Equals(myMinLoadID, value)) { return; }
                myMinLoadID = value;
                NotifyPropertyChanged(nameof(TextualRepresentation));
                NotifyPropertyChanged(nameof(MinLoadID));
            }
        }

        private Nullable<int> myMaxLoadID;
        public Nullable<int> MaxLoadID
        {
            get { return myMaxLoadID; }
            set
            {
                if (int.Equals(myMaxLoadID, value)) { return; }
                myMaxLoadID = value;
                NotifyPropertyChanged(nameof(TextualRepresentation));
                NotifyPropertyChanged(nameof(MaxLoadID));
            }
        }

        [JsonIgnore]
        public override string TextualRepresentation {
            get {
                // With min 5 and max 10 the text is "Load ID: 5 - 10". Min 5 alone gives "Load ID
                // > 5", and max 10 alone gives "Load ID < 10".
                if (MinLoadID.HasValue && MaxLoadID.HasValue) { return $"Load ID: {MinLoadID} - {MaxLoadID}"; }
                else if (MinLoadID.HasValue) { return $"Load ID > {MinLoadID}"; }
                else if (MaxLoadID.HasValue) { return $"Load ID < {MaxLoadID}"; }

                // With no bounds the text is an empty string.
                return string.Empty;
            }
        }

        [JsonIgnore]
        public override string Title => "Load Range";
    }
}
