/*
 * Holds run report filters: optional crop year, run IDs and an optional range, date ranges, site,
 * plant, handler and static variety IDs, GFV values, optional product type and tag filters.
 */
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filtering.Filters;
using System.Collections.Generic;

namespace ZENLARIX.Api.Reporting
{
    public class RunReportingFilters
    {
        /// <summary>
        /// CropYear is nullable here, unlike most report filters.
        /// </summary>
        public int? CropYear { get; set; }
        public List<int> IDs { get; set; }
        public int? MinRunID { get; set; }
        public int? MaxRunID { get; set; }
        public List<Utilities.DateRange> DateRanges { get; set; }
        public List<int> SiteIDs { get; set; }
        public List<int> PlantIDs { get; set; }
        public List<Utilities.GFVFiltrationValue> GFVs { get; set; }
        public List<int> StaticVarietyIDs { get; set; }
        public List<int> HandlerIDs { get; set; }
        public ProductType? ProductType { get; set; }
        /// <summary>
        /// TagFilters starts as an empty list; the other lists start null.
        /// </summary>
        public List<EntitySelectionTagFilter> TagFilters { get; set; } = new();
    }
}
