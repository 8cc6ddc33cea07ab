/*
 * Declares stockpile report reads. The three fumigation reads (in stockpile area, historical, and
 * dates by stockpile lot) share one filter type. Stockpile history and grower percentages share a
 * second, and inventory history by date uses a third.
 */
namespace ZENLARIX.Api.Reporting
{
    public interface IStockpileReportingModule : IApiAgreement
    {
        Task<IEnumerable<ZENLARIX.Reporting.Models.StockpileFumigationReport.StockpileFumigationInStockpileArea>> LoadStockpileFumigationsInStockpileArea(StockpileFumigationReportingFilters? filters = null);

        Task<IEnumerable<ZENLARIX.Reporting.Models.StockpileFumigationReport.StockpileFumigation>> LoadStockpileFumigationsHistorical(StockpileFumigationReportingFilters? filters = null);

        Task<IEnumerable<ZENLARIX.Reporting.Models.StockpileFumigationReport.StockpileFumigationDatesByStockpileLot>> LoadStockpileFumigationDatesByStockpileLot(StockpileFumigationReportingFilters? filters = null);

        Task<IEnumerable<ZENLARIX.Reporting.Models.Stockpile.StockpileHistoryReportModel>> LoadStockpileHistory(StockpileReportingFilters? filters = null);

        Task<IEnumerable<ZENLARIX.Reporting.Models.Stockpiles.StockpileInventoryHistoricalByDateModel>> LoadStockpileInventoryHistoricalByDate(StockpileInventoryFilters? filters = null);

        /// <summary>
        /// The only read here whose filter has no null default, so every caller must pass one; the
        /// parameter is named filter, not filters.
        /// </summary>
        Task<IEnumerable<ZENLARIX.Reporting.Models.Stockpile.StockpileInventoryGrowerPercentagesReportModel>> LoadStockpileInventoryGrowerPercentages(StockpileReportingFilters filter);
    }
}
