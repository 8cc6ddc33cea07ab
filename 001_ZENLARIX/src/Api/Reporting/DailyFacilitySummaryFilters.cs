/*
 * Holds daily facility summary criteria: a required crop year, plus plant, site and date-range
 * lists that stay null until assigned.
 */
using System.Collections.Generic;

using ZENLARIX.Utilities;

namespace ZENLARIX.Api.Reporting
{
  public class DailyFacilitySummaryFilters
  {
    public int CropYear { get; set; }
    public List<int> PlantIDs { get; set; }
    public List<int> SiteIDs { get; set; }
    public List<DateRange> DateRanges { get; set; }
  }
}
