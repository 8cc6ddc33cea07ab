namespace ZENLARIX.Reporting.Stockpile.StockpileFumigation
{
    /// <summary>
    /// Lists fumigation dates by stockpile lot: one object data source of
    /// StockpileFumigationDatesByStockpileLot rows.
    /// </summary>
    public class StockpileFumigationLotDatesReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.StockpileFumigationReport.StockpileFumigationDatesByStockpileLot));
}
