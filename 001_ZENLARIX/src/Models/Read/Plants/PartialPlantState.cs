using System.Collections.Generic;
using ZENLARIX.Models.Read.Loads;
using ZENLARIX.Models.Read.Runs;

namespace ZENLARIX.Models.Read.Plants
{
    /// <summary>
    /// The parts of a PlantState that changed, sent to live screens. A null member means no change.
    /// </summary>
    public class PartialPlantState
    {
        public List<TankState> TankStates { get; set; }
        public PartialRunState CurrentRunState { get; set; }
        public PrecleanerLoad PrecleanerLoad { get; set; }
        public long SynchronizationCount { get; set; }
    }
}
