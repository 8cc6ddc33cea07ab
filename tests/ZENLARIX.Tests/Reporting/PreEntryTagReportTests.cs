/*
 * Checks that the pre-entry tag binds the model loaded for ID 31 and the crop year.
 */
using ZENLARIX.Api;
using ZENLARIX.Reporting.Reports.PreEntryTagReport;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class PreEntryTagReportTests
{
    [Fact]
    public Task PreEntryTagBindsThePendingLoadsTag() =>
        Print(typeof(PreEntryTagReportHandler), (IPendingLoadModule m) => m.LoadPreEntryTag(31, Year), 31, Year);
}
