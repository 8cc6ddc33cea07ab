/*
 * Holds stockpile report filters: optional crop year, site, load, handler, variety and stockpile
 * lot IDs, load identifiers, GFV values, an in-and-out date range filter, a picked-up flag and tag
 * filters.
 */
using ZENLARIX.Reporting.Filtering.Filters;
using System.Collections.Generic;

namespace ZENLARIX.Api.Reporting
{
    public class StockpileReportingFilters
    {
        public int? CropYear { get; set; }
        public List<int> SiteIDs { get; set; }
        public List<int> LoadIDs { get; set; }
        public List<string> LoadIdentifiers { get; set; }
        public List<int> StaticVarietyIDs { get; set; }
        public List<int> HandlerIDs { get; set; }
        public List<int> StockpileLotIDs { get; set; }
        public List<Utilities.GFVFiltrationValue> GFVs { get; set; }
        public StockpileInOutDateRangeFilter InAndOutDTS { get; set; }
        /// <summary>
        /// Being a bool?, this has three states: null, true and false.
        /// </summary>
        public bool? OnlyPickedUpLoads { get; set; }
        public List<EntitySelectionTagFilter> TagFilters { get; set; } = new();
    }
}
