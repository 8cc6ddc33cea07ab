/*
 * Checks the parts of report generation shared by every handler: the header subreport and the
 * parameters set from the providers, using the deleted loads report as the example.
 */
using BriteLor.Properties;
using NSubstitute;
using Telerik.Reporting;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Reporting.Reports.Loads.DeletedLoads;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

/// <summary>ReportHandler.Generate, which every report goes through.</summary>
public class ReportHandlerTests
{
    [Fact]
    public async Task HeaderSubReportGetsTheTitleAndSharedHeaderAndTheInjectedParametersAreSet()
    {
        var module = Substitute.For<ILoadReportingModule>();
        // The loader returns an empty list for any options, so the report has no rows and only the
        // header parts are tested.
        module.LoadDeletedLoads(default).ReturnsForAnyArgs([]);

        // Only a crop year filter is passed here, not the handler's full sample set.
        var report = await Build(typeof(DeletedLoadsReportHandler), [module]).GenerateReport("Deleted Loads", [new CropYearFilter { CropYear = Year }]);

        var header = Assert.Single((List<ReportHeaderInformation>)((SubReport)report.Items.Find("headerSubreport", true).Single()).DataSource);
        // The title is the name given to GenerateReport; every other field comes from ReportKit's
        // header provider.
        Assert.Equal(("Deleted Loads", 7, "Valley Hulling", "logo.png", "2024"), (header.Title, header.HullerID, header.HullerName, header.Logo, header.CropYearString));
        Assert.Equal("lbs", report.ReportParameters["DefaultWeightUnit"].Value);
        // The disclaimer parameter is the confidential text, then a newline, then the disclaimer
        // text.
        Assert.Equal(Strings.BriteLorReportingConfidential + Environment.NewLine + Strings.BriteLorReportingDisclaimer, report.ReportParameters["ReportDisclaimer"].Value);
        // The report name is also the title, and the culture is the en-US value from the culture
        // provider.
        Assert.Equal(("Deleted Loads", "en-US"), (report.Name, report.Culture.Name));
    }
}
