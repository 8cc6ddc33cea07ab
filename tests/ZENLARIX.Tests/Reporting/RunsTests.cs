/*
 * Checks that each run report handler calls the matching run reporting load method with the
 * filters it declares, and that the dynamic run handler binds searched runs to its table. Each
 * Check call takes the handler type, a lambda naming the module method to watch, and a predicate
 * that the RunReportingFilters passed to that method must satisfy.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Reports.Runs;
using ZENLARIX.Reporting.Reports.Runs.ProcessingDetails;
using ZENLARIX.Reporting.Reports.Runs.RunDetails;
using ZENLARIX.Reporting.Reports.Runs.RunSummary;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class RunsTests
{
    [Fact]
    public Task ProcessingDetailsForCropYearGrowerFieldVarietyAndTags() => Check(typeof(ProcessingDetailsReportHandler),
        (IRunReportingModule m, RunReportingFilters f) => m.LoadProcessingDetails(f),
        f => f.CropYear == Year && Gfv(f.GFVs) && Ids(f.StaticVarietyIDs, VarietyId) && Tags(f.TagFilters));

    [Fact]
    public Task RunDetailsForEveryDeclaredFilter() => Check(typeof(RunDetailsReportHandler),
        (IRunReportingModule m, RunReportingFilters f) => m.LoadRunsWithLoadAndBinDetails(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Ids(f.PlantIDs, PlantId) && Gfv(f.GFVs) && Ids(f.StaticVarietyIDs, VarietyId) && Range(f.DateRanges)
            && Ids(f.IDs, RunId) && f.MinRunID == 16 && f.MaxRunID == 17 && Tags(f.TagFilters));

    /// <summary>
    /// Unlike processing details, this handler's filters must also carry handler IDs and the
    /// Inshell product type. The run ID bounds must be exactly 16 and 17.
    /// </summary>
    [Fact]
    public Task RunSummaryForEveryDeclaredFilter() => Check(typeof(RunSummaryFieldTicketDetailsReportHandler),
        (IRunReportingModule m, RunReportingFilters f) => m.LoadRunsWithFieldTicketDetails(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Ids(f.PlantIDs, PlantId) && Tags(f.TagFilters) && Range(f.DateRanges) && Gfv(f.GFVs) && Ids(f.HandlerIDs, HandlerId)
            && Ids(f.IDs, RunId) && f.MinRunID == 16 && f.MaxRunID == 17 && f.ProductType == ProductType.Inshell && Ids(f.StaticVarietyIDs, VarietyId));

    [Fact]
    public async Task DynamicRunBindsTheSearchedRuns()
    {
        // The search input is the read-model FullSearchRun, but the table holds the
        // reporting-model type. Exactly one row must come back, with ID 4 carried over.
        var (_, table) = await DynamicReportTests.Generate(typeof(DynamicRunReportHandler), new ZENLARIX.Models.Read.Plants.FullSearchRun { ID = 4 });
        Assert.Equal(4, Assert.Single((List<ZENLARIX.Reporting.Models.FullSearchRun>)table.DataSource).ID);
    }
}
