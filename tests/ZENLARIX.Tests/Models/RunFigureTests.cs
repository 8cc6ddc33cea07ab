/*
 * Checks two figures worked out by the run read models: each handler's share of the run's weight,
 * and the product type that the finished output bins actually hold.
 */
using BriteLor.Utilities;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Bulk;
using ZENLARIX.Models.Read.Inventories;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Models.Read.Runs;

namespace ZENLARIX.Tests.Models;

public class RunFigureTests
{
    [Fact]
    public void RunHandlers_ShareTheOriginalWeightBeforeAnyBinIsFinished()
    {
        // Shares are weight over total weight: 2000 / 8000 = 0.25 and 6000 / 8000 = 0.75. No bulk
        // inventory is present.
        var state = new RunState
        {
            OutputInventories = [new Inventory { HandlerName = "A", NetWeightLbs = 2000 }, new Inventory { HandlerName = "B", NetWeightLbs = 6000 }],
            BulkInventories = new List<BulkInventory>(),
        };

        Assert.Equal([0.25m, 0.75m], state.RunHandlers.Select(x => x.InventoryLbsCommittedPercentage));
    }

    [Fact]
    public void RunValidation_DescribesTheProductTypeItsFinishedBinsHold()
    {
        // Kernel is the preferred type, but the only finished bin holds Inshell, so the
        // description comes from Inshell's enum description.
        var validation = new RunValidation
        {
            PreferredRunProductTypeID = ProductType.Kernel,
            OutputInventories = [new InventoryInfoForValidation { ProductTypeID = ProductType.Inshell, NetWeightLbs = 900, IsFinished = true }],
        };

        Assert.Equal(ProductType.Inshell.GetEnumDescription(), validation.ActualRunProductTypeDescription);
    }
}
