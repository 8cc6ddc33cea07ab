/*
 * Holds the air pollution control report's crop year and plant, site and date range lists; the
 * lists stay null unless set.
 */
using ZENLARIX.Utilities;
using System.Collections.Generic;

namespace ZENLARIX.Api.Reporting
{
    public class AirPollutionControlReportFilters
    {
        public int CropYear { get; set; }
        public List<int> PlantIDs { get; set; }
        public List<int> SiteIDs { get; set; }
        public List<DateRange> DateRange { get; set; }
    }
}
