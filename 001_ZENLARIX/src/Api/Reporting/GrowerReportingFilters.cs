/*
 * Holds a grower report's crop year, grower IDs and tag filters.
 */
using ZENLARIX.Reporting.Filtering.Filters;
using System.Collections.Generic;

namespace ZENLARIX.Api.Reporting
{
    public class GrowerReportingFilters
    {
        public int CropYear { get; set; }
        public List<int> GrowerIDs { get; set; }
        /// <summary>
        /// TagFilters starts as an empty list, while GrowerIDs stays null unless set.
        /// </summary>
        public List<EntitySelectionTagFilter> TagFilters { get; set; } = new();
    }
}
