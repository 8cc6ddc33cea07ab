/*
 * Holds dispatch report filters: crop year, dispatch status, and lists of site, grower, load,
 * carrier and dispatch grower IDs, date ranges and tag filters.
 */
using ZENLARIX.Reporting.Filtering.Filters;
using System.Collections.Generic;

namespace ZENLARIX.Api.Reporting
{
    public class DispatchReportingFilters
    {
        public int CropYear { get; set; }
        public List<int> SiteIDs { get; set; }
        public DispatchStatusFilter.DispatchStatuses DispatchStatus { get; set; }
        public List<int> GrowerIDs { get; set; }
        public List<int> LoadIDs { get; set; }
        public List<int> CarrierIDs { get; set; }
        public List<Utilities.DateRange> DateRanges { get; set; }
        /// <summary>
        /// Unlike the other lists, which stay null unless assigned, TagFilters starts as an empty
        /// list.
        /// </summary>
        public List<EntitySelectionTagFilter> TagFilters { get; set; } = new();
        public List<int> DispatchGrowerIDs { get; set; }
    }
}
