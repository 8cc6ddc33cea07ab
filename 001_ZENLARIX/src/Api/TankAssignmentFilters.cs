/*
 * Holds tank assignment criteria: optional site, crop year, plant, tank and load IDs, plus two
 * nullable unloading-state flags.
 */
namespace ZENLARIX.Api
{
  public class TankAssignmentFilters
  {
    public int? SiteID { get; set; }
    public int? CropYear { get; set; }
    public int? PlantID { get; set; }
    public int? TankID { get; set; }
    public bool? HasStartedUnloading { get; set; }
    public bool? IsInTank { get; set; }
    public int? LoadID { get; set; }
  }
}
