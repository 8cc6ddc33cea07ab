/*
 * Tests the load tag print jobs through ReportKit.Print, which requires the stubbed model as the
 * data source and exactly one loader call.
 */
using ZENLARIX.Api;
using ZENLARIX.Reporting.Reports.LoadTagReport;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class LoadTagReportTests
{
    /// <summary>
    /// All five tag handlers take load ID 31 and the crop year after the providers, and they all
    /// load through the same method.
    /// </summary>
    [Theory]
    [InlineData(typeof(LoadTagReportHandler))]
    [InlineData(typeof(LoadTagStockpileStagingReportHandler))]
    [InlineData(typeof(LoadTagStockpileLocationReportHandler))]
    [InlineData(typeof(LoadTagPlantStagingReportHandler))]
    [InlineData(typeof(LoadTagOtherStagingReportHandler))]
    public Task LoadTagsBindTheLoadsTag(Type handler) => Print(handler, (ILoadModule m) => m.LoadLoadTag(31, Year), 31, Year);

    [Fact]
    public async Task DeliveryReceiptBindsTheLoadsReceiptWithTheLogo()
    {
        var report = await Print(typeof(DeliveryReceiptReportHandler), (ILoadModule m) => m.LoadDeliveryReceipt(31, Year), 31, Year);
        // The logo comes from the header provider's "logo.png".
        Assert.Equal("logo.png", report.ReportParameters["Logo"].Value);
    }

    /// <summary>
    /// The weight certificate takes only the ID, with no crop year.
    /// </summary>
    [Fact]
    public Task LoadWeightCertBindsTheWeightCert() => Print(typeof(LoadWeightCertReportHandler), (ILoadWeightCertModule m) => m.LoadTag(31), 31);
}
