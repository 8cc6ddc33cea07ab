/*
 * Holds USDA report filters: crop year, variety and handler IDs, date ranges, GFV values and tag
 * filters.
 */
using ZENLARIX.Reporting.Filtering.Filters;
using System.Collections.Generic;

namespace ZENLARIX.Api.Reporting
{
    public class USDAReportingFilters
    {
        public int CropYear { get; set; }
        public List<int> VarietyIDs { get; set; }
        public List<int> HandlerIDs { get; set; }
        public List<Utilities.DateRange> DateRanges { get; set; }
        public List<Utilities.GFVFiltrationValue> GFVs { get; set; }
        /// <summary>
        /// TagFilters starts as an empty list; the other lists start null.
        /// </summary>
        public List<EntitySelectionTagFilter> TagFilters { get; set; } = new();
    }
}
