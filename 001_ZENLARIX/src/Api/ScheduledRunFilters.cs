/*
 * Holds scheduled run criteria: optional crop year, ID, site, plant and a nullable status enum.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Api
{
  public class ScheduledRunFilters
  {
    public int? CropYear { get; set; }
    public int? ID { get; set; }
    public int? SiteID { get; set; }
    public int? PlantID { get; set; }
    public ScheduledRunStatus? Status { get; set; }
  }
}
