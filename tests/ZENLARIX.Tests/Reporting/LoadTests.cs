/*
 * Checks that the load audit history report loads with crop year 2024 and load 11 only.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Reports.Load.LoadAuditHistory;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class LoadTests
{
    /// <summary>
    /// The load ID range and identifier options must stay null, so the handler may pass only crop
    /// year and load IDs.
    /// </summary>
    [Fact]
    public Task AuditHistoryForCropYearAndLoads() => Check(typeof(LoadAuditHistoryReportHandler),
        (ILoadReportingModule m, LoadReportingFilters f) => m.LoadAuditHistory(f),
        f => f.CropYear == Year && Ids(f.LoadIDs, LoadId) && f.MinLoadID == null && f.LoadIdentifiers == null);
}
