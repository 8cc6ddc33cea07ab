/*
 * Tests ApplyPartialStatePatch on RunState and PlantState, where a partial state carries only what
 * changed. The result must take the supplied parts and keep every unsupplied member as the same
 * instance, while the original object stays unchanged. Run builds a RunState with every collection
 * set, so unsupplied members can be checked.
 */
using ZENLARIX.Models.Read.Bulk;
using ZENLARIX.Models.Read.Hash;
using ZENLARIX.Models.Read.Inventories;
using ZENLARIX.Models.Read.Loads;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Models.Read.Runs;
using ZENLARIX.Models.Read.Scales;

namespace ZENLARIX.Tests.Models;

public class StatePatchTests
{
    private static RunState Run(params Load[] loads) => new()
    {
        Run = new RunDetail(),
        Loads = [.. loads],
        MatchingLoadsNotInRun = [],
        TankAssignments = [],
        RunContractLinks = [],
        OutputInventories = [new Inventory { ID = 1 }],
        BulkInventories = new List<BulkInventory>(),
        ScaleData = new List<OutputScaleData>(),
        RunRestructures = [new RunRestructure { ID = 4 }],
        HashEntries = [new HashEntry()],
    };

    [Theory]
    [InlineData(false, new[] { 1, 3, 2 })]
    [InlineData(true, new[] { 2 })]
    public void RunStatePatch_MergesOrReplacesSuppliedListsAndKeepsTheRest(bool clear, int[] expectedLoadIDs)
    {
        var original = Run(new Load { ID = 1 }, new Load { ID = 2, LoadIdentifier = "old" }, new Load { ID = 3 });
        var patch = new PartialRunState { Loads = [new Load { ID = 2, LoadIdentifier = "new" }], ShouldClearCollection = clear };

        var patched = RunState.ApplyPartialStatePatch(original, patch);

        Assert.Equal(expectedLoadIDs, patched.Loads.Select(x => x.ID));
        Assert.Equal("new", patched.Loads.Single(x => x.ID == 2).LoadIdentifier);
        // The original still holds three loads in both cases, so the patch builds a new list
        // instead of editing this one.
        Assert.Equal(3, original.Loads.Count);
        Assert.Same(original.Run, patched.Run);
        Assert.Single(patched.OutputInventories);
        Assert.Same(original.RunRestructures, patched.RunRestructures);
        Assert.Same(original.HashEntries, patched.HashEntries);
    }

    [Fact]
    public void PlantStatePatch_ReplacesTanksByIDAndPatchesTheCurrentRun()
    {
        var precleaner = new PrecleanerLoad();
        var original = new PlantState
        {
            TankStates = [new TankState { ID = 1, Description = "old" }, new TankState { ID = 2 }],
            CurrentRunState = Run(new Load { ID = 1 }),
            PrecleanerLoad = precleaner,
            SynchronizationCount = 7,
        };
        var patch = new PartialPlantState
        {
            TankStates = [new TankState { ID = 1, Description = "new" }],
            CurrentRunState = new PartialRunState { Loads = [new Load { ID = 5 }] },
            SynchronizationCount = 8,
        };

        var patched = PlantState.ApplyPartialStatePatch(original, patch);

        // Tank 1 takes the patch's description, and tank 2, absent from the patch, stays. The
        // run's loads merge as in the run case: 1 kept, 5 appended.
        Assert.Equal(["new", null], patched.TankStates.Select(x => x.Description));
        Assert.Equal([1, 5], patched.CurrentRunState.Loads.Select(x => x.ID));
        Assert.Same(precleaner, patched.PrecleanerLoad);
        Assert.Equal(8, patched.SynchronizationCount);
        // The original tank still says "old", so tanks are replaced, not edited.
        Assert.Equal("old", original.TankStates.First().Description);
    }
}
