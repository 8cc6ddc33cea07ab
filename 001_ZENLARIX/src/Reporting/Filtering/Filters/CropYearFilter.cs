/*
 * Filter holding one crop year as its only JSON-serialized value. Its text is the year printed as
 * a plain number, so the default of 0 prints as "0".
 */
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters
{
    public class CropYearFilter : Filter
    {
        private int myCropYear;
        public int CropYear
        {
            get { return myCropYear; }
            set { 
                // Assigning the current year again returns early, so no change notifications fire.
                if(myCropYear == value) { return; }
                myCropYear = value;
                NotifyPropertyChanged("TextualRepresentation");
                NotifyPropertyChanged("CropYear");
            }
        }

        [JsonIgnore]
        public override string TextualRepresentation => $"{CropYear}";

        [JsonIgnore]
        public override string Title => "Crop Year";
    }
}
