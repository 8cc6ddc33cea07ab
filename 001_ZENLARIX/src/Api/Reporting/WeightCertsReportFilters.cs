/*
 * Holds weight certificate report filters: crop year plus site, load and grower IDs and date
 * ranges.
 */
using System.Collections.Generic;

namespace ZENLARIX.Api.Reporting
{
    public class WeightCertsReportFilters
    {
        public int CropYear { get; set; }
        public List<int> SiteIDs { get; set; }
        public List<int> LoadIDs { get; set; }
        public List<int> GrowerIDs { get; set; }
        public List<Utilities.DateRange> DateRanges { get; set; }
    }
}
