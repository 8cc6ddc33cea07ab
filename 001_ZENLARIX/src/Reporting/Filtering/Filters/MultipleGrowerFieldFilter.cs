/*
 * Filter on several growers, each with its own field IDs. The serialized property is
 * SelectedGrowerIDsWithFieldIDs, and the text flattens all growers and fields into one string.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters
{
    public class MultipleGrowerFieldFilter : Filter
    {
        private IEnumerable<GrowerFieldOptionFilter> mySelectedGrowersWithFields;
        public IEnumerable<GrowerFieldOptionFilter> SelectedGrowerIDsWithFieldIDs
        {
            get { return mySelectedGrowersWithFields; }
            set
            {
                if (Equals(mySelectedGrowersWithFields, value)) { return; }
                mySelectedGrowersWithFields = value;
                NotifyPropertyChanged(nameof(TextualRepresentation));
                NotifyPropertyChanged(nameof(SelectedGrowerIDsWithFieldIDs));
            }
        }

        /// <summary>
        /// Grower IDs come first, then every grower's field IDs merged into one bracketed list.
        /// Grower 4 with fields 1 and 2, and grower 7 with field 3, give "4, 7,[1, 2, 3]".
        /// </summary>
        [JsonIgnore]
        public override string TextualRepresentation => $"{string.Join(", ", SelectedGrowerIDsWithFieldIDs.Select(x => x.GrowerID))},[{string.Join(", ", SelectedGrowerIDsWithFieldIDs.Select(x => string.Join(", ", x.FieldIDs.Select(a => a))))}]";

        [JsonIgnore]
        public override string Title => "Grower/Field";
    }
}
