using System.Collections.Generic;
using System.Linq;
using ZENLARIX.Models.Read.Loads;
using ZENLARIX.Models.Read.Runs;

namespace ZENLARIX.Models.Read.Plants
{
    /// <summary>
    /// Live snapshot of a plant: its tanks, the current run and the load in the precleaner.
    /// SynchronizationCount orders the snapshots and patches the server sends.
    /// </summary>
    public class PlantState
    {
        public IEnumerable<TankState> TankStates { get; set; }
        public RunState CurrentRunState { get; set; }
        public PrecleanerLoad PrecleanerLoad { get; set; }
        public long SynchronizationCount { get; set; }

        /// <summary>
        /// Builds a new state from the original and a patch, in the manner of
        /// RunState.ApplyPartialStatePatch: tank states are replaced by ID, a run state patch is
        /// applied to the current run state, and a null member keeps the original one.
        /// </summary>
        public static PlantState ApplyPartialStatePatch(PlantState original, PartialPlantState partialState)
        {
            var tankStates = original.TankStates.ToList();
            if (partialState.TankStates != null)
            {
                foreach (var tankState in partialState.TankStates)
                {
                    var index = tankStates.FindIndex(x => x.ID == tankState.ID);
                    if (index >= 0)
                        tankStates[index] = tankState;
                    else
                        tankStates.Add(tankState);
                }
            }

            return new PlantState
            {
                TankStates = tankStates,
                CurrentRunState = partialState.CurrentRunState == null || original.CurrentRunState == null
                    ? original.CurrentRunState
                    : RunState.ApplyPartialStatePatch(original.CurrentRunState, partialState.CurrentRunState),
                PrecleanerLoad = partialState.PrecleanerLoad ?? original.PrecleanerLoad,
                SynchronizationCount = partialState.SynchronizationCount
            };
        }
    }
}
