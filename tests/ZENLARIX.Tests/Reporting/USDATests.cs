/*
 * Checks two USDA result handlers that share LoadUSDAResults but must build different
 * USDAReportingFilters.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Reports.USDA;
using ZENLARIX.Reporting.Reports.USDA.USDAResultsHandler;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class USDATests
{
    [Fact]
    public Task ResultsForEveryDeclaredFilter() => Check(typeof(USDAResultsReportHandler),
        (IUSDAReportingModule m, USDAReportingFilters f) => m.LoadUSDAResults(f),
        f => f.CropYear == Year && Gfv(f.GFVs) && Ids(f.VarietyIDs, VarietyId) && Ids(f.HandlerIDs, HandlerId) && Range(f.DateRanges) && Tags(f.TagFilters));

    /// <summary>
    /// The by-handler report must leave GFVs null, so no GFV filter is passed, and dates and tags
    /// are not checked.
    /// </summary>
    [Fact]
    public Task ResultsByHandlerForCropYearVarietyAndHandler() => Check(typeof(USDAResultsHandlerReportHandler),
        (IUSDAReportingModule m, USDAReportingFilters f) => m.LoadUSDAResults(f),
        f => f.CropYear == Year && Ids(f.VarietyIDs, VarietyId) && Ids(f.HandlerIDs, HandlerId) && f.GFVs == null);
}
