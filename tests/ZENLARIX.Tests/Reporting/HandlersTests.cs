/*
 * Checks three handler reports through ReportKit.Check. Each loader is stubbed to return two rows,
 * the report must bind them, and the loader must be called once with options taken from the sample
 * filters.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Reports.Handlers.HandlerBinsAvailableForShipment;
using ZENLARIX.Reporting.Reports.Handlers.HandlerBinStatus;
using ZENLARIX.Reporting.Reports.Handlers.HandlerContactInformation;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class HandlersTests
{
    /// <summary>
    /// The expected WoodBin comes from the InventoryContainerTypeFilter sample. It is checked
    /// together with crop year 2024, site 2, plant 3 and handler 9.
    /// </summary>
    [Fact]
    public Task BinStatusForCropYearSitePlantContainerTypeAndHandler() => Check(typeof(HandlerBinStatusReportHandler),
        (IEmptyContainerReportingModule m, EmptyContainerReportingFilters f) => m.LoadHandlerEmptyContainerStatusForReporting(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Ids(f.PlantIDs, PlantId) && f.InventoryContainerType == InventoryContainerType.WoodBin && Ids(f.HandlerIDs, HandlerId));

    /// <summary>
    /// Besides crop year, site and handler, this checks variety 8, the grower 5 / field 6 pair and
    /// the "Organic" tag, so every declared filter must reach the options.
    /// </summary>
    [Fact]
    public Task BinsAvailableForShipmentForEveryDeclaredFilter() => Check(typeof(HandlerBinsAvailableForShipmentReportHandler),
        (IHandlerReportingModule m, HandlerFilters f) => m.LoadHandlerBinsAvailableForShipment(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Ids(f.HandlerIDs, HandlerId) && Ids(f.VarietyIDs, VarietyId) && Gfv(f.GFVs) && Tags(f.TagFilters));

    [Fact]
    public Task ContactInformationForCropYearAndHandler() => Check(typeof(HandlerContactInformationReportHandler),
        (IHandlerReportingModule m, HandlerFilters f) => m.LoadHandlerContactInformation(f),
        f => f.CropYear == Year && Ids(f.HandlerIDs, HandlerId));
}
