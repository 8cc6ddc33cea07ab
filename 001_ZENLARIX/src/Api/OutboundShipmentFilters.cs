/*
 * Holds shipment criteria. The IDs and both enums are nullable and can be left unset, but
 * HideDeparted is a plain bool that defaults to false, so it always carries a value.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Api
{
  public class OutboundShipmentFilters
  {
    public int? ID { get; set; }
    public int? SiteID { get; set; }
    public int? CropYear { get; set; }
    public int? GrowerID { get; set; }
    public OutboundShipmentStatus? OutboundShipmentStatus { get; set; }
    public OutboundShipmentType? OutboundShipmentType { get; set; }
    public bool HideDeparted { get; set; }
  }
}
