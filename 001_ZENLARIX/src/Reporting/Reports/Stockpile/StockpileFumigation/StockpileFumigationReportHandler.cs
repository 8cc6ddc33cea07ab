/*
 * Builds the stockpile fumigation report for fumigations in stockpile areas, using the same filter
 * set as the historical fumigation handler but a different module query. Configure gathers each
 * filter type from the base handler and collapses them into a StockpileFumigationReportingFilters
 * object. It then awaits the area query with the request's cancellation token and hands a list of
 * results to the report's only object data source.
 */
using ZENLARIX.Api;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Models.StockpileFumigationReport;
using ZENLARIX.Reporting.Stockpile.StockpileFumigation;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using System.Threading;
using Telerik.Reporting;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;

namespace ZENLARIX.Reporting.Reports.Stockpile.StockpileFumigation;

/// <summary>
/// The other filters are optional and may appear several times. The grower-field and variety
/// filters are declared single instance, and their selections are flattened below.
/// </summary>
[FilterBy(typeof(CropYearFilter), Required = true)]
[FilterBy(typeof(SiteFilter))]
[FilterBy(typeof(DateRangeFilter))]
[FilterBy(typeof(FumigantFilter))]
[FilterBy(typeof(StockpileLotFilter))]
[FilterBy(typeof(MultipleGrowerFieldFilter), IsSingleInstance = true)]
[FilterBy(typeof(MultipleVarietyFilter), IsSingleInstance = true)]
public class StockpileFumigationReportHandler(ZENLARIX.Api.Reporting.IStockpileReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider)
    : ReportHandler<StockpileFumigationReport>(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
{
    private ZENLARIX.Api.Reporting.IStockpileReportingModule _module = module;

    public static List<(string Group, string Item)> ReportGroups => new()
    {
        (ReportGroupConstants.STOCKPILE, ReportGroupConstants.OTHER)
    };

    public override async Task Configure(StockpileFumigationReport report, CancellationToken cancellationToken)
    {
        // Single throws unless exactly one crop year filter is present, which is what the Required
        // flag on the attribute above asks for.
        var cropYearFilter = FiltersOfType<CropYearFilter>().Single();
        var siteIDs = FiltersOfType<SiteFilter>().Select(x => x.SiteID).ToList();
        // Gathers the IDs of every selected variety across the variety filters into one flat list.
        var staticVarietyIDs = FiltersOfType<MultipleVarietyFilter>()
            .SelectMany(x => x.SelectedVarieties)
            .Select(x => x.ID).ToList();
        var dateRanges = FiltersOfType<DateRangeFilter>().Select(x => new DateRange { StartDate = x.StartDate, EndDate = x.EndDate }).ToList();
        var fumigantIDs = FiltersOfType<FumigantFilter>().Select(x => x.ID).ToList();
        var areaIDs = FiltersOfType<StockpileLotFilter>().Select(x => x.ID).ToList();
        var gfvs = FiltersOfType<MultipleGrowerFieldFilter>()
            .SelectMany(x => x.SelectedGrowerIDsWithFieldIDs)
            .SelectMany(x => x.FieldIDs.Select(y => new GFVFiltrationValue { GrowerID = x.GrowerID, FieldID = y })).ToList();

        StockpileFumigationReportingFilters filters = new()
        {
            CropYear = cropYearFilter.CropYear,
            SiteIDs = siteIDs.Any() ? siteIDs : null,
            DateRanges = dateRanges.Any() ? dateRanges : null,
            FumigantIDs = fumigantIDs.Any() ? fumigantIDs : null,
            AreaIDs = areaIDs.Any() ? areaIDs : null,
            GFVs = gfvs.Any() ? gfvs : null,
            StaticVarietyIDs = staticVarietyIDs.Any() ? staticVarietyIDs : null,

        };
        // Only this query differs from the historical handler. The result is copied to a list
        // before binding, so the data source holds a fixed set.
        var fumigationResult = await _module.LoadStockpileFumigationsInStockpileArea(filters).AsCancellableTask().CancelUsing(cancellationToken);
        var fumigationDS = report.GetDataSources().Cast<ObjectDataSource>().Single();
        fumigationDS.DataSource = fumigationResult.ToList();
    }
}
