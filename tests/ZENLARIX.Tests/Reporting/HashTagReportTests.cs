/*
 * Tests the two hash tag print jobs through ReportKit.Print: the stubbed model must become the
 * report's data source, load once, and come with the logo and reprint parameters.
 */
using ZENLARIX.Api;
using ZENLARIX.Reporting.Reports.HashTagReport;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class HashTagReportTests
{
    [Fact]
    public async Task HashInventoryTagBindsTheInventorysTagWithLogoAndReprint()
    {
        // The values after the loader go to the constructor after the four providers: ID 31, the
        // crop year and a reprint flag. That flag comes back as IsReprint, while Logo comes from
        // the header provider.
        var report = await Print(typeof(HashTagReportHandler), (IInventoryModule m) => m.LoadHashTag(31, Year), 31, Year, false);
        Assert.Equal(["logo.png", false], [report.ReportParameters["Logo"].Value, report.ReportParameters["IsReprint"].Value]);
    }

    [Fact]
    public async Task HashTareTagBindsTheTaresTagWithLogoAndReprint()
    {
        var report = await Print(typeof(HashTareTagReportHandler), (IHashTareModule m) => m.LoadHashTareTag(31), 31, true);
        Assert.Equal(["logo.png", true], [report.ReportParameters["Logo"].Value, report.ReportParameters["IsReprint"].Value]);
    }
}
