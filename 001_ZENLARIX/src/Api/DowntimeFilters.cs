/*
 * Holds an optional ID and an optional site ID for filtering downtime.
 */
namespace ZENLARIX.Api
{
  public class DowntimeFilters
  {
    public int? ID { get; set; }
    public int? SiteID { get; set; }
  }
}
