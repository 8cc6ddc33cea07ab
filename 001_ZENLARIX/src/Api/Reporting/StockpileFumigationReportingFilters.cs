/*
 * Holds stockpile fumigation report filters: optional crop year, fumigant, site, area and static
 * variety IDs, date ranges and GFV values.
 */
using System.Collections.Generic;

namespace ZENLARIX.Api.Reporting
{
    public class StockpileFumigationReportingFilters
    {
        public int? CropYear { get; set; }
        public List<int> FumigantIDs { get; set; }
        public List<Utilities.DateRange> DateRanges { get; set; }
        public List<int> SiteIDs { get; set; }
        public List<int> AreaIDs { get; set; }
        public List<Utilities.GFVFiltrationValue> GFVs { get; set; }
        public List<int> StaticVarietyIDs { get; set; }
    }
}
