namespace ZENLARIX.Reporting.Stockpile.StockpileFumigation
{
    /// <summary>
    /// Lists the history of stockpile fumigations: one object data source of StockpileFumigation
    /// rows.
    /// </summary>
    public class StockpileFumigationHistoricalReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.StockpileFumigationReport.StockpileFumigation));
}
