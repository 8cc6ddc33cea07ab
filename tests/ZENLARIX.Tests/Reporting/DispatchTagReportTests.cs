/*
 * Prints DispatchTagReportHandler for ID 31 and the kit's Year against the pending-load module's
 * LoadDispatchTag.
 */
using ZENLARIX.Api;
using ZENLARIX.Reporting.Reports.DispatchTagReport;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class DispatchTagReportTests
{
    [Fact]
    public Task DispatchTagBindsThePendingLoadsTag() =>
        Print(typeof(DispatchTagReportHandler), (IPendingLoadModule m) => m.LoadDispatchTag(31, Year), 31, Year);
}
