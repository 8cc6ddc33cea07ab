/*
 * Entity kinds a tag can attach to; names and values match TableConstants one to thirteen, and
 * PendingLoad's Description lists its three kinds.
 */
using System.ComponentModel;

namespace ZENLARIX.Models;

public enum TagEntityTypes : int
{
    User = 1,
    Grower = 2,
    Field = 3,
    Handler = 4,
    Truck = 5,
    Trailer = 6,
    Carrier = 7,
    Driver = 8,
    Load = 9,
    Run = 10,

    [Description("Pending Load (Dispatch, Pre-Entry, Anomaly)")]
    PendingLoad = 11,

    Contract = 12,

    Inventory = 13
}
