/*
 * Enumerates bulk states with values one to five, each with a Description attribute holding its
 * display text; zero matches no member.
 */
using System.ComponentModel;

namespace ZENLARIX.Models
{
    public enum BulkStatus
    {
        [Description("Awaiting Inventory")] AwaitingInventory = 1,
        [Description("Currently Filling")] CurrentlyFilling = 2,
        [Description("Awaiting Gross")] AwaitingGross = 3,
        [Description("Awaiting Shipment")] AwaitingShipment = 4,
        [Description("On Shipment")] OnShipment = 5
    }
}
