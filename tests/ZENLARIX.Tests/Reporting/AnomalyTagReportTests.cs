/*
 * Prints AnomalyTagReportHandler for ID 31 and the kit's Year as a reprint, against the
 * pending-load module's LoadAnomalyTag call, and checks that the report's IsReprint parameter is
 * true.
 */
using ZENLARIX.Api;
using ZENLARIX.Reporting.Reports.AnomalyTagReport;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class AnomalyTagReportTests
{
    [Fact]
    public async Task AnomalyTagBindsThePendingLoadsTagAndMarksAReprint()
    {
        var report = await Print(typeof(AnomalyTagReportHandler), (IPendingLoadModule m) => m.LoadAnomalyTag(31, Year), 31, Year, true);
        Assert.Equal(true, report.ReportParameters["IsReprint"].Value);
    }
}
