namespace ZENLARIX.Reporting.Reports.Stockpile.StockpileInventoryGrowerPercentages
{
    /// <summary>
    /// Lists each grower's share of a stockpile: one object data source of
    /// StockpileInventoryGrowerPercentagesReportModel rows.
    /// </summary>
    public class StockpileInventoryGrowerPercentagesReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.Stockpile.StockpileInventoryGrowerPercentagesReportModel));
}
