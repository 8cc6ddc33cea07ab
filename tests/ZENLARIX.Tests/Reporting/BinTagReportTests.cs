/*
 * Prints the bin tag and the bin weight certificate for ID 31 against their inventory module
 * calls. The tag, printed as a reprint, must also set Logo to logo.png and IsReprint to true.
 */
using ZENLARIX.Api;
using ZENLARIX.Reporting.Reports.BinTagReport;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class BinTagReportTests
{
    [Fact]
    public async Task BinTagBindsTheInventorysTagWithLogoAndReprint()
    {
        var report = await Print(typeof(BinTagReportHandler), (IInventoryModule m) => m.LoadBinTag(31, Year), 31, Year, true);
        Assert.Equal(["logo.png", true], [report.ReportParameters["Logo"].Value, report.ReportParameters["IsReprint"].Value]);
    }

    [Fact]
    public Task BinWeightCertBindsTheWeightCert() =>
        Print(typeof(BinWeightCertReportHandler), (IInventoryWeightCertModule m) => m.LoadTag(31), 31);
}
