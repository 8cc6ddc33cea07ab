/*
 * Checks each stockpile report handler against the module method it should call and the filter
 * values that call must receive. Fumigation handlers take StockpileFumigationReportingFilters,
 * while the inventory and picked-up handlers take StockpileReportingFilters. Two handlers share
 * LoadStockpileHistory and differ in the predicate only by the OnlyPickedUpLoads flag and by which
 * filters are checked.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Reports.Stockpile.StockpileFumigation;
using ZENLARIX.Reporting.Reports.Stockpile.StockpileInventoryGrowerPercentages;
using ZENLARIX.Reporting.Reports.Stockpile.StockpileInventoryHistory;
using ZENLARIX.Reporting.Reports.Stockpile.StockpilePickedUp;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class StockpileTests
{
    [Fact]
    public Task FumigationDatesByLotForCropYearSiteDatesGrowerFieldAndVariety() => Check(typeof(StockpileFumigationByStockpileLotReportHandler),
        (IStockpileReportingModule m, StockpileFumigationReportingFilters f) => m.LoadStockpileFumigationDatesByStockpileLot(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Range(f.DateRanges) && Gfv(f.GFVs) && Ids(f.StaticVarietyIDs, VarietyId));

    /// <summary>
    /// The historical and in-area fumigation handlers must pass the same filter set, including
    /// fumigant and area IDs; only the load method differs.
    /// </summary>
    [Fact]
    public Task FumigationsHistoricalForEveryDeclaredFilter() => Check(typeof(StockpileFumigationHistoricalReportHandler),
        (IStockpileReportingModule m, StockpileFumigationReportingFilters f) => m.LoadStockpileFumigationsHistorical(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Range(f.DateRanges) && Ids(f.FumigantIDs, FumigantId) && Ids(f.AreaIDs, LotId) && Gfv(f.GFVs) && Ids(f.StaticVarietyIDs, VarietyId));

    [Fact]
    public Task FumigationsInStockpileAreaForEveryDeclaredFilter() => Check(typeof(StockpileFumigationReportHandler),
        (IStockpileReportingModule m, StockpileFumigationReportingFilters f) => m.LoadStockpileFumigationsInStockpileArea(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Range(f.DateRanges) && Ids(f.FumigantIDs, FumigantId) && Ids(f.AreaIDs, LotId) && Gfv(f.GFVs) && Ids(f.StaticVarietyIDs, VarietyId));

    [Fact]
    public Task InventoryGrowerPercentagesForCropYearSiteGrowerFieldVarietyAndTags() => Check(typeof(StockpileInventoryGrowerPercentagesReportHandler),
        (IStockpileReportingModule m, StockpileReportingFilters f) => m.LoadStockpileInventoryGrowerPercentages(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Gfv(f.GFVs) && Ids(f.StaticVarietyIDs, VarietyId) && Tags(f.TagFilters));

    /// <summary>
    /// InAndOutDTS must carry From as its in start and To as its out end. OnlyPickedUpLoads must be
    /// false, so loads that were not picked up are not excluded.
    /// </summary>
    [Fact]
    public Task InventoryHistoryForEveryDeclaredFilterIncludingLoadsNotPickedUp() => Check(typeof(StockpileInventoryHistoryReportHandler),
        (IStockpileReportingModule m, StockpileReportingFilters f) => m.LoadStockpileHistory(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Ids(f.StaticVarietyIDs, VarietyId) && Ids(f.HandlerIDs, HandlerId) && Ids(f.LoadIDs, LoadId) && Ids(f.LoadIdentifiers, "L-14")
            && f.InAndOutDTS.InStartDate == From && f.InAndOutDTS.OutEndDate == To && Gfv(f.GFVs) && Ids(f.StockpileLotIDs, LotId) && Tags(f.TagFilters) && f.OnlyPickedUpLoads == false);

    /// <summary>
    /// This uses the same load method as the inventory history test, but the flag must be true and
    /// only the in start date is checked. Handler IDs, lot IDs and tags are not part of this
    /// predicate.
    /// </summary>
    [Fact]
    public Task PickedUpForEveryDeclaredFilterAndOnlyPickedUpLoads() => Check(typeof(StockpilePickedUpReportHandler),
        (IStockpileReportingModule m, StockpileReportingFilters f) => m.LoadStockpileHistory(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Ids(f.LoadIDs, LoadId) && Ids(f.LoadIdentifiers, "L-14") && Ids(f.StaticVarietyIDs, VarietyId) && Gfv(f.GFVs)
            && f.InAndOutDTS.InStartDate == From && f.OnlyPickedUpLoads == true);
}
