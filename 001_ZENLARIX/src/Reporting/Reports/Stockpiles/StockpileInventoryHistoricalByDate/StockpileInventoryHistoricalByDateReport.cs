namespace ZENLARIX.Reporting.Reports.Stockpiles.StockpileInventoryHistoricalByDate
{
    /// <summary>
    /// Lists stockpile inventory by date: one object data source of
    /// StockpileInventoryHistoricalByDateModel rows.
    /// </summary>
    public class StockpileInventoryHistoricalByDateReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.Stockpiles.StockpileInventoryHistoricalByDateModel));
}
