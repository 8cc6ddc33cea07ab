/*
 * Holds an optional site ID and an optional site ID to exclude.
 */
namespace ZENLARIX.Api
{
  public class SiteFilters
  {
    public int? ID { get; set; }
    public int? ExcludedSiteID { get; set; }
  }
}
