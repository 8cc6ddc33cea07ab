
/*
 * Outbound shipment kinds; Standard is zero, the enum's default value.
 */
namespace ZENLARIX.Models;

public enum OutboundShipmentType : int
{
    Standard = 0,
    Bulk = 1
}
