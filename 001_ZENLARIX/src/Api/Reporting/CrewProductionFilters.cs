/*
 * Holds crew production report criteria: a required crop year plus plant, site and date-range
 * lists, all null until assigned.
 */
using System.Collections.Generic;

using ZENLARIX.Utilities;

namespace ZENLARIX.Api.Reporting
{
  public class CrewProductionFilters
  {
    public int CropYear { get; set; }
    public List<int> PlantIDs { get; set; }
    public List<int> SiteIDs { get; set; }
    public List<DateRange> DateRanges { get; set; }
  }
}
