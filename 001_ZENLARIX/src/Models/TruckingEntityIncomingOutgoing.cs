/*
 * Direction values; Both, three, equals Incoming and Outgoing combined bitwise.
 */
namespace ZENLARIX.Models;

public enum TruckingEntityIncomingOutgoing : int
{
    None = 0,
    Incoming = 1,
    Outgoing = 2,
    Both = 3
}
