namespace ZENLARIX.Reporting.Reports.Stockpile.StockpileInventoryHistory
{
    /// <summary>
    /// Lists the history of loads in stockpiles: one object data source of
    /// StockpileHistoryReportModel rows.
    /// </summary>
    public class StockpileInventoryHistoryReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.Stockpile.StockpileHistoryReportModel));
}
