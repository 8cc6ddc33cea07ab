/*
 * Outbound shipment states, Unknown at zero and then one to four; every nonzero member carries a
 * Description label.
 */
using System.ComponentModel;

namespace ZENLARIX.Models;

public enum OutboundShipmentStatus : int
{
    Unknown = 0,

    [Description("Awaiting Truck")]
    AwaitingTruck = 1,

    [Description("Awaiting Loading")]
    AwaitingLoading = 2,

    [Description("Awaiting Gross")]
    AwaitingGross = 3,

    [Description("Departed")]
    Departed = 4
}
