/*
 * Tests the load reports: deleted loads through Check, band and table by mapping fake read loads,
 * and the dynamic report by its searched rows.
 */
using NSubstitute;
using ZENLARIX.Api;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Reports.Loads;
using ZENLARIX.Reporting.Reports.Loads.DeletedLoads;
using static ZENLARIX.Tests.Reporting.ReportKit;
using ReadLoad = ZENLARIX.Models.Read.Loads.Load;

namespace ZENLARIX.Tests.Reporting;

public class LoadsTests
{
    /// <summary>
    /// Only the crop year is constrained.
    /// </summary>
    [Fact]
    public Task DeletedLoadsForCropYear() => Check(typeof(DeletedLoadsReportHandler),
        (ILoadReportingModule m, LoadReportingFilters f) => m.LoadDeletedLoads(f), f => f.CropYear == Year);

    [Theory]
    [InlineData(typeof(LoadBandReportHandler))]
    [InlineData(typeof(LoadTableReportHandler))]
    public async Task BandAndTableMapTheGrowersLoadsForTheCropYear(Type handler)
    {
        var module = Substitute.For<ILoadModule>();
        // The loads come back only for crop year 2024 with grower 5 as the single grower ID.
        module.Load(Arg.Is<LoadFilters>(f => f.CropYear == Year && f.GrowerIDs.Single() == GrowerId)).Returns(
            [new ReadLoad { ID = 1, GrowerName = "Lee Farms", GrossWeightLbs = 900, TareWeightLbs = 100, NetWeightLbs = 800 }, new ReadLoad { ID = 2 }]);

        var loads = Bound(await Generate(handler, module)).Cast<ZENLARIX.Reporting.Models.Load>().ToList();

        // The second load has no values set, so it maps to a null name and a zero net weight. The
        // cast lets both rows compare against decimals such as 800m.
        Assert.Equal([(1, "Lee Farms", 800m), (2, null, 0m)], loads.Select(x => (x.ID, x.GrowerName, (decimal)x.NetWeightLbs)));
    }

    [Fact]
    public async Task DynamicLoadBindsTheSearchedLoads()
    {
        // The load passed in is the searched read model; the bound list must hold it as the
        // reporting-side FullSearchLoad.
        var (_, table) = await DynamicReportTests.Generate(typeof(DynamicLoadReportHandler), new ZENLARIX.Models.Read.Loads.FullSearchLoad { ID = 4, NetWeightLbs = 800 });
        var load = Assert.Single((List<ZENLARIX.Reporting.Models.FullSearchLoad>)table.DataSource);
        Assert.Equal((4, 800m), (load.ID, load.NetWeightLbs));
    }
}
