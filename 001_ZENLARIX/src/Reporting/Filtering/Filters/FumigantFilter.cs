/*
 * Filter on a single fumigant by ID. The ID is the only serialized value and its text is just that
 * number, so the default of 0 reads "0".
 */
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters
{
    public class FumigantFilter : Filter
    {
        private int myID;
        public int ID
        {
            get { return myID; }
            set {
                if(myID == value) { return; }
                myID = value;
                NotifyPropertyChanged(nameof(TextualRepresentation));
                NotifyPropertyChanged(nameof(ID));
            }
        }

        [JsonIgnore]
        public override string TextualRepresentation => $"{ID}";

        [JsonIgnore]
        public override string Title => "Fumigant";
    }
}
