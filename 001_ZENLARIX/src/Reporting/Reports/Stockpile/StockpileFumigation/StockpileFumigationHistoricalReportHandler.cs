/*
 * Builds the historical stockpile fumigation report by turning the user's selected filters into
 * one reporting filter object and loading matching fumigations from the stockpile reporting
 * module. The FilterBy attributes declare which filters the base handler may supply. Configure
 * reads them with FiltersOfType, flattens multi-select filters into ID lists and sends empty
 * selections as null. It then binds the result to the report's single object data source.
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
/// Crop year is marked required, which Configure relies on when it calls Single on the crop year
/// filters.
/// </summary>
[FilterBy(typeof(CropYearFilter), Required = true)]
[FilterBy(typeof(SiteFilter))]
[FilterBy(typeof(DateRangeFilter))]
[FilterBy(typeof(FumigantFilter))]
[FilterBy(typeof(StockpileLotFilter))]
[FilterBy(typeof(MultipleGrowerFieldFilter), IsSingleInstance = true)]
[FilterBy(typeof(MultipleVarietyFilter), IsSingleInstance = true)]
public class StockpileFumigationHistoricalReportHandler(ZENLARIX.Api.Reporting.IStockpileReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider)
: ReportHandler<StockpileFumigationHistoricalReport>(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
{
    private ZENLARIX.Api.Reporting.IStockpileReportingModule _module = module;

    /// <summary>
    /// Places this report under the stockpile group's other item; a new list is built on each read.
    /// </summary>
    public static List<(string Group, string Item)> ReportGroups => new()
    {
        (ReportGroupConstants.STOCKPILE, ReportGroupConstants.OTHER)
    };

    public override async Task Configure(StockpileFumigationHistoricalReport report, CancellationToken cancellationToken)
    {
        var cropYearFilter = FiltersOfType<CropYearFilter>().Single();
        var siteIDs = FiltersOfType<SiteFilter>().Select(x => x.SiteID).ToList();
        var staticVarietyIDs = FiltersOfType<MultipleVarietyFilter>()
            .SelectMany(x => x.SelectedVarieties)
            .Select(x => x.ID).ToList();
        var dateRanges = FiltersOfType<DateRangeFilter>().Select(x => new DateRange { StartDate = x.StartDate, EndDate = x.EndDate }).ToList();
        var fumigantIDs = FiltersOfType<FumigantFilter>().Select(x => x.ID).ToList();
        var areaIDs = FiltersOfType<StockpileLotFilter>().Select(x => x.ID).ToList();
        // Flattens each grower with its field IDs into one grower-field pair per field. For
        // example, grower 5 with fields 1 and 2 gives (5,1) and (5,2), and a grower with no field
        // IDs adds nothing.
        var gfvs = FiltersOfType<MultipleGrowerFieldFilter>()
            .SelectMany(x => x.SelectedGrowerIDsWithFieldIDs)
            .SelectMany(x => x.FieldIDs.Select(y => new GFVFiltrationValue { GrowerID = x.GrowerID, FieldID = y })).ToList();

        // Every optional list is sent as null rather than empty when nothing was selected for that
        // filter.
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
        var fumigationResult = await _module.LoadStockpileFumigationsHistorical(filters).AsCancellableTask().CancelUsing(cancellationToken);
        // Single throws unless the report defines exactly one ObjectDataSource.
        var fumigationDS = report.GetDataSources().Cast<ObjectDataSource>().Single();
        fumigationDS.DataSource = fumigationResult.ToList();
    }
}
