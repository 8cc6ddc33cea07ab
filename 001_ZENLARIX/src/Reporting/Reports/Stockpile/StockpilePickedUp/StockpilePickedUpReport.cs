namespace ZENLARIX.Reporting.Reports.Stockpile.StockpilePickedUp
{
    /// <summary>
    /// Lists loads picked up from stockpiles: one object data source of StockpileHistoryReportModel
    /// rows.
    /// </summary>
    public class StockpilePickedUpReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.Stockpile.StockpileHistoryReportModel));
}
