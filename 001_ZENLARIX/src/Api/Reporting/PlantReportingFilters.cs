/*
 * Holds plant report filters: crop year, site and plant IDs, date ranges, truck and trailer
 * plates, a run ID range or list, GFV values and static variety IDs; all lists start null.
 */
using System.Collections.Generic;

namespace ZENLARIX.Api.Reporting
{
    public class PlantReportingFilters
    {
        public int CropYear { get; set; }
        public List<int> SiteIDs { get; set; }
        public List<int> PlantIDs { get; set; }
        public List<Utilities.DateRange> DateRanges { get; set; }
        public List<string> TruckLicensePlates { get; set; }
        public List<string> TrailerLicensePlates { get; set; }
        /// <summary>
        /// MinRunID and MaxRunID are nullable, so either bound can be omitted.
        /// </summary>
        public int? MinRunID { get; set; }
        public int? MaxRunID { get; set; }
        public List<int> RunIDs { get; set; }
        public List<Utilities.GFVFiltrationValue> GFVs { get; set; }
        public List<int> StaticVarietyIDs { get; set; }
    }
}
