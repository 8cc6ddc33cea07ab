using ZENLARIX.Models;
using System.Collections.Generic;

namespace ZENLARIX.Api.Reporting
{
    /// <summary>
    /// object created on server to associate with report... on the report the parameters will be set by UI ... so its just simple object with lists
    /// </summary>
    public class EmptyContainerReportingFilters
    {
        /// <summary>
        /// One container type per filter object, not a list like the other filters here.
        /// </summary>
        public InventoryContainerType InventoryContainerType { get; set; }
        public int CropYear { get; set; }
        public List<int> PlantIDs { get; set; }
        public List<int> SiteIDs { get; set; }
        public List<int> HandlerIDs { get; set; }
        /// <summary>
        /// Sets whether retired handlers appear next to the chosen HandlerIDs.
        /// </summary>
        public RetiredStatus HandlerRetiredStatus { get; set; }
    }
}
