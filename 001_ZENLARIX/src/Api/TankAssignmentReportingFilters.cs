/*
 * Holds tank assignment reporting criteria. Crop year is required, while the sites, plants,
 * varieties, load IDs, load identifiers and date ranges are lists that stay null until assigned.
 * MinLoadID and MaxLoadID are separate nullable bounds, so either one can be given without the
 * other.
 */
using System.Collections.Generic;

using ZENLARIX.Utilities;

namespace ZENLARIX.Api
{
  public class TankAssignmentReportingFilters
  {
    public List<int> SiteIDs { get; set; }
    public int CropYear { get; set; }
    public List<int> PlantIDs { get; set; }
    public List<GFVFiltrationValue> GFVs { get; set; }
    public List<int> StaticVarietyIDs { get; set; }
    public List<int> LoadIDs { get; set; }
    /// <summary>
    /// Loads can be picked by numeric LoadIDs or by string LoadIdentifiers, as two independent
    /// lists.
    /// </summary>
    public List<string> LoadIdentifiers { get; set; }
    public List<DateRange> DateRanges { get; set; }
    public int? MinLoadID { get; set; }
    public int? MaxLoadID { get; set; }
  }
}
