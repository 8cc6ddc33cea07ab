using System.Collections.Generic;
using ZENLARIX.Models.Read.Bulk;
using ZENLARIX.Models.Read.Inventories;
using ZENLARIX.Models.Read.Loads;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Models.Read.Scales;

namespace ZENLARIX.Models.Read.Runs
{
    /// <summary>
    /// The parts of a RunState that changed, sent to live screens. A null member means no change;
    /// ShouldClearCollection replaces the supplied collections instead of merging them by ID.
    /// </summary>
    public class PartialRunState
    {
        public RunDetail Run { get; set; }
        public List<Load> Loads { get; set; }
        public List<Load> MatchingLoadsNotInRun { get; set; }
        public List<TankAssignment> TankAssignments { get; set; }
        public List<RunContractLink> RunContractLinks { get; set; }
        public List<Inventory> OutputInventories { get; set; }
        public List<BulkInventory> BulkInventories { get; set; }
        public List<OutputScaleData> ScaleData { get; set; }
        public bool ShouldClearCollection { get; set; }
    }
}
