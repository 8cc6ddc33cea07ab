namespace ZENLARIX.Reporting.Stockpile.StockpileFumigation
{
    /// <summary>
    /// Lists fumigations of lots still in a stockpile area: one object data source of
    /// StockpileFumigationInStockpileArea rows.
    /// </summary>
    public class StockpileFumigationReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.StockpileFumigationReport.StockpileFumigationInStockpileArea));
}
