/*
 * Filter for one handler by ID plus a display name. The text shows only the name, which is why
 * changing the ID notifies just HandlerID.
 */
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting.Filtering.Filters
{
    public class HandlerFilter : Filter
    {
        private int myHandlerID;
        public int HandlerID
        {
            get { return myHandlerID; }
            set
            {
                if (myHandlerID == value) { return; }
                myHandlerID = value;
                NotifyPropertyChanged(nameof(HandlerID));
            }
        }

        private string myHandlerName;
        public string HandlerName
        {
            get { return myHandlerName; }
            set
            {
                // Static string.Equals compares ordinally and treats two nulls as equal, so
                // repeating the same name does nothing.
                if (string.Equals(myHandlerName, value)) { return; }
                myHandlerName = value;
                NotifyPropertyChanged(nameof(TextualRepresentation));
                NotifyPropertyChanged(nameof(HandlerName));
            }
        }

        /// <summary>
        /// A null name shows as an empty string.
        /// </summary>
        [JsonIgnore]
        public override string TextualRepresentation => $"{HandlerName ?? ""}";

        [JsonIgnore]
        public override string Title => "Handler";
    }
}
