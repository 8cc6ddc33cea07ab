/*
 * Holds an optional ID, shipment, site, crop year and run for manifests.
 */
namespace ZENLARIX.Api
{
  public class OutboundShippingManifestFilters
  {
    public int? ID { get; set; }
    public int? OutboundShipmentID { get; set; }
    public int? SiteID { get; set; }
    public int? CropYear { get; set; }
    public int? RunID { get; set; }
  }
}
