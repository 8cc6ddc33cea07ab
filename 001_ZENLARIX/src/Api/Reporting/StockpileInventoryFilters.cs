/*
 * Holds a stockpile inventory report's crop year and site IDs.
 */
using System.Collections.Generic;

namespace ZENLARIX.Api.Reporting
{
    public class StockpileInventoryFilters
    {
        public int CropYear { get; set; }
        public List<int> SiteIDs { get; set; }
    }
}
