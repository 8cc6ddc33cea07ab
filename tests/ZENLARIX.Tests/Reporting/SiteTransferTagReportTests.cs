/*
 * Prints the site transfer tag report and expects its handler to call LoadSiteTransferTag with 31
 * and the shared test year, the same values passed to Print.
 */
using ZENLARIX.Api;
using ZENLARIX.Reporting.Reports.SiteTransferTagReport;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class SiteTransferTagReportTests
{
    [Fact]
    public Task SiteTransferTagBindsTheTransfersTag() =>
        Print(typeof(SiteTransferTagReportHandler), (ISiteTransferModule m) => m.LoadSiteTransferTag(31, Year), 31, Year);
}
