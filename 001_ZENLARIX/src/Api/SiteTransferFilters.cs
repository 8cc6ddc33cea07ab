/*
 * Holds optional origin and destination sites and a pending-arrival flag.
 */
namespace ZENLARIX.Api
{
  public class SiteTransferFilters
  {
    public int? OriginSiteID { get; set; }
    public int? DestinationSiteID { get; set; }
    public bool? PendingArrival { get; set; }
  }
}
