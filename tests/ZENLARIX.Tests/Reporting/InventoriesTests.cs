/*
 * Generates the dynamic inventory report from one searched inventory and checks that the single
 * bound row carries the same DisplayID.
 */
using ZENLARIX.Reporting.Reports.Inventories;

namespace ZENLARIX.Tests.Reporting;

public class InventoriesTests
{
    [Fact]
    public async Task DynamicInventoryBindsTheSearchedInventories()
    {
        var (_, table) = await DynamicReportTests.Generate(typeof(DynamicInventoryReportHandler), new ZENLARIX.Models.Read.Inventories.FullSearchInventory { DisplayID = "B-4" });
        // The bound list holds the reporting-model FullSearchInventory, not the read model passed
        // in, so the matching "B-4" shows the value was carried over.
        Assert.Equal("B-4", Assert.Single((List<ZENLARIX.Reporting.Models.FullSearchInventory>)table.DataSource).DisplayID);
    }
}
