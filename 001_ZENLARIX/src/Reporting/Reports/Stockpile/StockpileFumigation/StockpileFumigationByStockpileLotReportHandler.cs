/*
 * Builds the rows for a stockpile fumigation report that lists dates by stockpile lot. Configure
 * reads the selected filters and turns each kind into a list, with null standing for an empty one.
 * It packs them into a StockpileFumigationReportingFilters object, awaits the stockpile module's
 * load with the caller's cancellation token, and binds the materialised rows to the report's one
 * ObjectDataSource.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Reporting.Models.StockpileFumigationReport;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Stockpile.StockpileFumigation;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.Stockpile.StockpileFumigation;

[FilterBy(typeof(CropYearFilter), Required = true)]
[FilterBy(typeof(SiteFilter))]
[FilterBy(typeof(DateRangeFilter))]
[FilterBy(typeof(MultipleGrowerFieldFilter), IsSingleInstance = true)]
[FilterBy(typeof(MultipleVarietyFilter), IsSingleInstance = true)]
public class StockpileFumigationByStockpileLotReportHandler(IStockpileReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider) : ReportHandler<StockpileFumigationLotDatesReport>(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
{
    private IStockpileReportingModule _module = module;

    /// <summary>
    /// A new list with one group pair is built on each read.
    /// </summary>
    public static List<(string Key, string Value)> ReportGroups
    {
        get
        {
            return [(ReportGroupConstants.STOCKPILE, ReportGroupConstants.OTHER)];
        }
    }

    public override async Task Configure(StockpileFumigationLotDatesReport report, CancellationToken cancellationToken)
    {
        // Single throws unless exactly one crop year filter is present, so this relies on the
        // required filter being supplied once.
        var cropYearFilter = Filters.OfType<CropYearFilter>().Single();
        var siteIDs = Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();
        var varietyIDs = Filters.OfType<MultipleVarietyFilter>().SelectMany(x => x.SelectedVarieties).Select(x => x.ID).ToList();
        var dateRanges = Filters.OfType<DateRangeFilter>().Select(x => new DateRange { StartDate = x.StartDate, EndDate = x.EndDate }).ToList();

        // This expands each grower into one grower-field pair per field ID. Grower 7 with fields 3
        // and 9 gives (7,3) and (7,9), and a grower with no field IDs adds nothing.
        var GFVs = Filters.OfType<MultipleGrowerFieldFilter>().SelectMany(x => x.SelectedGrowerIDsWithFieldIDs).SelectMany(x => x.FieldIDs.Select(y => new GFVFiltrationValue { GrowerID = x.GrowerID, FieldID = y })).ToList();

        var filters = new StockpileFumigationReportingFilters
        {
            CropYear = cropYearFilter.CropYear,
            SiteIDs = siteIDs.Any() ? siteIDs : null,
            StaticVarietyIDs = varietyIDs.Any() ? varietyIDs : null,
            DateRanges = dateRanges.Any() ? dateRanges : null,
            GFVs = GFVs.Any() ? GFVs : null
        };

        var result = await _module.LoadStockpileFumigationDatesByStockpileLot(filters).AsCancellableTask().CancelUsing(cancellationToken);

        // Cast and Single throw unless the report has exactly one data source and it is an
        // ObjectDataSource.
        var dataSource = report.GetDataSources().Cast<ObjectDataSource>().Single();
        dataSource.DataSource = result.ToList();
    }
}
