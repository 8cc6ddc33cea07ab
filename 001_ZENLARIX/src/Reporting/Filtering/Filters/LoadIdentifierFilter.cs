/*
 * Filter on a list of load identifier strings, titled "Field Ticket #s". The strings are the
 * serialized state and are joined into the text.
 */
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters
{
    public class LoadIdentifierFilter : Filter
    {
        private List<string> myLoadIdentifiers;
        public List<string> LoadIdentifiers
        {
            get { return myLoadIdentifiers; }
            set
            {
                // List<string> has reference equality, so a new list with the same items still
                // notifies. Editing the current list in place and reassigning it does not notify.
                if (Equals(myLoadIdentifiers, value)) { return; }
                myLoadIdentifiers = value;
                NotifyPropertyChanged(nameof(TextualRepresentation));
                NotifyPropertyChanged(nameof(LoadIdentifiers));
            }
        }
        [JsonIgnore]
        public override string TextualRepresentation => "Field Ticket #s: " + string.Join(", ", LoadIdentifiers);


        [JsonIgnore]
        public override string Title => "Field Ticket #s";
    }
}
