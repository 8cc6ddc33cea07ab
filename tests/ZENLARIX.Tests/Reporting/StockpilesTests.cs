/*
 * Checks that the historical-by-date inventory handler calls
 * LoadStockpileInventoryHistoricalByDate with the test crop year and site; no other filter field
 * is tested.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Reports.Stockpiles.StockpileInventoryHistoricalByDate;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class StockpilesTests
{
    [Fact]
    public Task InventoryHistoricalByDateForCropYearAndSite() => Check(typeof(StockpileInventoryHistoricalByDateReportHandler),
        (IStockpileReportingModule m, StockpileInventoryFilters f) => m.LoadStockpileInventoryHistoricalByDate(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId));
}
