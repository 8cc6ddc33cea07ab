/*
 * Holds trailer report filters: license plates, vehicle owners and carrier IDs.
 */
using System.Collections.Generic;

namespace ZENLARIX.Api.Reporting
{
    public class TrailerReportFilters
    {
        public List<string> LicensePlates { get; set; }
        public List<string> VehicleOwners { get; set; }
        public List<int> CarrierIDs { get; set; }
    }
}
