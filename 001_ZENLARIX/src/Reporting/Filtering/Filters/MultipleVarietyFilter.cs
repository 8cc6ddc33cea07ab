/*
 * Filter on several varieties picked as SimpleOption values. The selection is the serialized
 * state, and the text lists each Description separated by a comma and space.
 */
using ZENLARIX.Models;
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters
{
    public class MultipleVarietyFilter : Filter
    {
        private IEnumerable<SimpleOption> mySelectedVarieties;
        public IEnumerable<SimpleOption> SelectedVarieties
        {
            get { return mySelectedVarieties; }
            set
            {
                // object.Equals returns early when the same collection, or one equal by its own
                // Equals, is assigned again.
                if (object.Equals(mySelectedVarieties, value)) { return; }
                mySelectedVarieties = value;
                NotifyPropertyChanged(nameof(TextualRepresentation));
                NotifyPropertyChanged(nameof(SelectedVarieties));
            }
        }

        [JsonIgnore]
        public override string TextualRepresentation => string.Join(", ", SelectedVarieties.Select(x => x.Description));

        [JsonIgnore]
        public override string Title => "Varieties";
    }
}
