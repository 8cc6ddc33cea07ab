/*
 * Holds an optional ID, site ID and area ID for filtering plants.
 */
namespace ZENLARIX.Api
{
  public class PlantFilters
  {
    public int? ID { get; set; }
    public int? SiteID { get; set; }
    public int? AreaID { get; set; }
  }
}
