/*
 * Prints BulkTagReportHandler for ID 31 against IBulkModule.LoadBulkTag(31).
 */
using ZENLARIX.Api;
using ZENLARIX.Reporting.Reports.BulkTagReport;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class BulkTagReportTests
{
    [Fact]
    public Task BulkTagBindsTheBulksTag() => Print(typeof(BulkTagReportHandler), (IBulkModule m) => m.LoadBulkTag(31), 31);
}
