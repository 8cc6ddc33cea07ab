/*
 * Tests three plant reports. Bin-to-bulk and downtime go through Check; production binds a single
 * model rather than rows, so it is stubbed and checked by hand.
 */
using NSubstitute;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Models.PlantProductionReport;
using ZENLARIX.Reporting.Reports.Plant.BinToBulk;
using ZENLARIX.Reporting.Reports.Plant.PlantDowntime;
using ZENLARIX.Reporting.Reports.Plant.PlantProduction;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class PlantTests
{
    /// <summary>
    /// Run 15 comes from RunIDFilter and the 16–17 bounds from RunIDRangeFilter. The plate samples
    /// have ID 0, so the plates must be taken from the option descriptions.
    /// </summary>
    [Fact]
    public Task BinToBulkForEveryDeclaredFilter() => Check(typeof(BinToBulkReportHandler),
        (IPlantReportingModule m, PlantReportingFilters f) => m.LoadBinToBulk(f),
        f => f.CropYear == Year && Range(f.DateRanges) && Gfv(f.GFVs) && Ids(f.StaticVarietyIDs, VarietyId) && Ids(f.RunIDs, RunId) && f.MinRunID == 16 && f.MaxRunID == 17
            && Ids(f.TruckLicensePlates, "TRK-1") && Ids(f.TrailerLicensePlates, "TRL-1"));

    [Fact]
    public Task DowntimeForCropYearSitePlantAndDates() => Check(typeof(PlantDowntimeReportHandler),
        (IPlantReportingModule m, PlantReportingFilters f) => m.LoadPlantDowntimeReporting(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Ids(f.PlantIDs, PlantId) && Range(f.DateRanges));

    [Fact]
    public async Task ProductionBindsTheOneModelForCropYearAndSite()
    {
        var module = Substitute.For<IPlantReportingModule>();
        var model = new PlantProductionReportModel();
        // The stub returns the model only for crop year 2024 and site 2.
        module.LoadPlantProduction(Arg.Is<PlantReportingFilters>(f => f.CropYear == Year && Ids(f.SiteIDs, SiteId))).Returns(model);

        var report = await Generate(typeof(PlantProductionReportHandler), module);

        // The one object data source must hold this same model instance.
        Assert.Same(model, report.GetDataSources().OfType<Telerik.Reporting.ObjectDataSource>().Single().DataSource);
    }
}
