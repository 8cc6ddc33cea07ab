/*
 * Filter carrying four dispatch-status flags in a nested object. Its text is a fixed resource
 * string that does not reflect which flags are set.
 */
using System.Text.Json.Serialization;
using BriteLor.Properties;

namespace ZENLARIX.Reporting.Filtering.Filters
{
    public class DispatchStatusFilter : Filter
    {
        private DispatchStatuses myStatuses = new();
        public DispatchStatuses Statuses
        {
            get { return myStatuses; }
            set
            {
                // DispatchStatuses does not override Equals, so this is a reference check.
                // Flipping a flag on the existing instance raises no notification here, while
                // assigning a new instance always does.
                if (Equals(myStatuses, value)) { return; }
                myStatuses = value;
                NotifyPropertyChanged(nameof(Statuses));
            }
        }

        [JsonIgnore]
        public override string TextualRepresentation => Strings.DispatchStatus;

        /// <summary>
        /// Every flag starts false, and all four are serialized as part of Statuses.
        /// </summary>
        public class DispatchStatuses
        {
            public bool Pending { get; set; } = false;
            public bool PreEntry { get; set; } = false;
            public bool Received { get; set; } = false;
            public bool Unused { get; set; } = false;
        }

        [JsonIgnore]
        public override string Title => "Dispatch Status";
    }
}
