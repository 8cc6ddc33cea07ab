/*
 * Covers two handlers that read LoadDailyFacilitySummary with the kit's crop year, site, plant and
 * date filters. The summary handler goes through Check. The by-plant handler gets a substitute
 * module, and its answer is compared with what the report binds to its two data sources.
 */
using NSubstitute;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Models.DailyFacilitySummary.DailyFacilitySummaryReport;
using ZENLARIX.Reporting.Reports.DailyFacilitySummary;
using ZENLARIX.Reporting.Reports.DailyFacilitySummary.DailyFacilitySummaryByPlant;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class DailyFacilitySummaryTests
{
    [Fact]
    public Task DaysForCropYearSitePlantAndDates() => Check(typeof(DailyFacilitySummaryReportHandler),
        (IDailyFacilitySummaryModule m, DailyFacilitySummaryFilters f) => m.LoadDailyFacilitySummary(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Ids(f.PlantIDs, PlantId) && Range(f.DateRanges));

    [Fact]
    public async Task ByPlantBindsTheDaysAndEveryDaysPlantRows()
    {
        // Two days with two plant rows and one plant row; the second data source must hold all
        // three, flattened in day order: a, b, c.
        DailyFacilityPlantSummary a = new(), b = new(), c = new();
        List<DailyFacilitySummary> days = [new() { PlantSummaries = [a, b] }, new() { PlantSummaries = [c] }];
        var module = Substitute.For<IDailyFacilitySummaryModule>();
        // The days are returned only for filters matching the predicate, so the binding assertions
        // also confirm the filters sent.
        module.LoadDailyFacilitySummary(Arg.Is<DailyFacilitySummaryFilters>(f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Ids(f.PlantIDs, PlantId) && Range(f.DateRanges))).Returns(days);

        var report = await Generate(typeof(DailyFacilitySummaryByPlantReportHandler), module);

        Assert.Equal(days, Bound(report, "objectDataSource1"));
        Assert.Equal([a, b, c], Bound(report, "objectDataSource2"));
    }
}
