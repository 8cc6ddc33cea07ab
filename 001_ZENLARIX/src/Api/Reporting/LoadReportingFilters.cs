/*
 * Holds load report filters: crop year, load IDs and identifiers, date ranges, GFV values, static
 * variety and handler IDs, an optional load ID range and tag filters.
 */
using ZENLARIX.Reporting.Filtering.Filters;
using System.Collections.Generic;

namespace ZENLARIX.Api.Reporting
{
    public class LoadReportingFilters
    {
        public int CropYear { get; set; }
        public List<int> LoadIDs { get; set; }
        public List<Utilities.DateRange> DateRanges { get; set; }
        public List<Utilities.GFVFiltrationValue> GFVs { get; set; }
        public List<int> StaticVarietyIDs { get; set; }
        public List<int> HandlerIDs { get; set; }
        public List<string> LoadIdentifiers { get; set; }
        /// <summary>
        /// MinLoadID and MaxLoadID are nullable, so either end of the range can be left unset.
        /// </summary>
        public int? MinLoadID { get; set; }
        public int? MaxLoadID { get; set; }
        /// <summary>
        /// TagFilters starts as an empty list; every other list starts null.
        /// </summary>
        public List<EntitySelectionTagFilter> TagFilters { get; set; } = new();
    }
}
