/*
 * Fills the historical-by-date stockpile inventory report from the stockpile reporting module,
 * filtered by a required crop year and optional sites. Configure builds the inventory filters,
 * awaits the load with cancellation, and binds the returned sequence to the report's single object
 * data source.
 */
using ZENLARIX.Api;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Models.Stockpiles;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using System.Threading;
using Telerik.Reporting;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZENLARIX.Reporting.Reports.Stockpiles.StockpileInventoryHistoricalByDate;

/// <summary>
/// Only crop year and site filters are accepted for this report.
/// </summary>
[FilterBy(typeof(CropYearFilter), Required = true)]
[FilterBy(typeof(SiteFilter))]
public class StockpileInventoryHistoricalByDateReportHandler(ZENLARIX.Api.Reporting.IStockpileReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider headerProvider, ITimeZoneProvider timeZoneProvider) : ReportHandler<StockpileInventoryHistoricalByDateReport>(cultureProvider, weightUnitProvider, headerProvider, timeZoneProvider)
{
    private ZENLARIX.Api.Reporting.IStockpileReportingModule _module = module;

    public override async Task Configure(StockpileInventoryHistoricalByDateReport report, CancellationToken cancellationToken)
    {
        var cropYearFilter = FiltersOfType<CropYearFilter>().Single();
        var siteIDs = FiltersOfType<SiteFilter>().Select(x => x.SiteID).ToList();
        // With no site filters selected, SiteIDs is sent as null instead of an empty list.
        var filters = new StockpileInventoryFilters
        {
            CropYear = cropYearFilter.CropYear,
            SiteIDs = siteIDs.Any() ? siteIDs : null
        };

        IEnumerable<StockpileInventoryHistoricalByDateModel> stockpileData = await _module.LoadStockpileInventoryHistoricalByDate(
            filters: filters).AsCancellableTask().CancelUsing(cancellationToken);
        var reportDataSource = report.GetDataSources().Cast<ObjectDataSource>().Single();
        // Unlike the fumigation handlers, the sequence is bound as returned without ToList, so it
        // is not copied into a list here.
        reportDataSource.DataSource = stockpileData;
    }
}
