/*
 * Holds optional site and crop year criteria for trucking information.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Api
{
  public class OutboundShipmentTruckingInformationFilters
  {
    public int? SiteID { get; set; }
    public int? CropYear { get; set; }
  }
}
