/*
 * Filter for one plant, storing its ID and description. Only the description is displayed, so only
 * the description setter notifies TextualRepresentation.
 */
using System.Text.Json.Serialization;
using System;

namespace ZENLARIX.Reporting.Filtering.Filters
{
    public class PlantFilter : Filter
    {
        private int myPlantID;
        public int PlantID
        {
            get { return myPlantID; }
            set
            {
                if (myPlantID == value) { return; }
                myPlantID = value;
                // The ID is not shown in the text, so no text notification is needed here.
                NotifyPropertyChanged(nameof(PlantID));
            }
        }

        private string myPlantDescription;
        public string PlantDescription
        {
            get { return myPlantDescription; }
            set
            {
                // Ordinal comparison where two nulls count as equal.
                if (string.Equals(myPlantDescription, value)) { return; }
                myPlantDescription = value;
                NotifyPropertyChanged(nameof(TextualRepresentation));
                NotifyPropertyChanged(nameof(PlantDescription));
            }
        }

        /// <summary>
        /// A null description reads as empty.
        /// </summary>
        [JsonIgnore]
        public override string TextualRepresentation => $"{PlantDescription ?? ""}";

        [JsonIgnore]
        public override string Title => "Plant";
    }
}
