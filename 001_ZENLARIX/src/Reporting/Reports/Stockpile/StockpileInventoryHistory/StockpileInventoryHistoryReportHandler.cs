/*
 * Loads stockpile inventory history rows for a report, drawing on the widest filter set of these
 * handlers. It covers crop year, sites, varieties, handlers, load IDs and identifiers, an in/out
 * date range, grower-field pairs, stockpile lots and grower or field tags. Configure collects each
 * kind from the selected filters and passes an empty one as null. It puts the criteria into a
 * StockpileReportingFilters object, awaits the module's history load under the caller's
 * cancellation token, and binds the materialised list to the report's one ObjectDataSource.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Reporting.Models.Stockpile;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.Stockpile.StockpileInventoryHistory
{
    [FilterBy(typeof(CropYearFilter), Required = true)]
    [FilterBy(typeof(SiteFilter))]
    [FilterBy(typeof(MultipleVarietyFilter), IsSingleInstance = true)]
    [FilterBy(typeof(MultipleHandlerFilter), IsSingleInstance = true)]
    [FilterBy(typeof(LoadIDFilter), IsSingleInstance = true)]
    [FilterBy(typeof(LoadIdentifierFilter), IsSingleInstance = true)]
    [FilterBy(typeof(StockpileInOutDateRangeFilter), IsSingleInstance = true)]
    [FilterBy(typeof(MultipleGrowerFieldFilter), IsSingleInstance = true)]
    [FilterBy(typeof(StockpileLotFilter))]
    [FilterBy(typeof(EntitySelectionTagFilter), FilterParameters = new[] { ZENLARIX.Models.TagEntityTypes.Grower, ZENLARIX.Models.TagEntityTypes.Field })]
    public class StockpileInventoryHistoryReportHandler (IStockpileReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneProvider) : ReportHandler<StockpileInventoryHistoryReport>(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneProvider)
    {
        private IStockpileReportingModule _module = module;

        public override async Task Configure(StockpileInventoryHistoryReport report, CancellationToken cancellationToken)
        {
            // Single throws unless exactly one crop year filter is present, matching its Required
            // flag.
            var cropYearFilter = Filters.OfType<CropYearFilter>().Single();
            var siteIDs = Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();
            var varietyIDs = Filters.OfType<MultipleVarietyFilter>().SelectMany(x => x.SelectedVarieties).Select(x => x.ID).ToList();
            var handlerIDs = Filters.OfType<MultipleHandlerFilter>().SelectMany(x => x.SelectedHandlers).Select(x => x.ID).ToList();
            var loadIDs = Filters.OfType<LoadIDFilter>().SelectMany(x => x.LoadIDs).ToList();
            var loadIdentifiers = Filters.OfType<LoadIdentifierFilter>().SelectMany(x => x.LoadIdentifiers).ToList();
            // This query is deferred and is enumerated twice below, once by Any and once by
            // Single. Single throws if more than one in/out date range filter is present, so the
            // whole filter object is passed on only when there is exactly one.
            var inOutDateRangeFilters = Filters.OfType<StockpileInOutDateRangeFilter>();

            // Each stockpile lot filter contributes one ID, so several lot filters give several
            // IDs.
            var stockpileLotIDs = Filters.OfType<StockpileLotFilter>().Select(x => x.ID).ToList();
            var tagFilters = Filters.OfType<EntitySelectionTagFilter>().ToList();

            // A grower with fields 3 and 9 yields two grower-field pairs, while a grower with no
            // field IDs yields none.
            var GFVs = Filters.OfType<MultipleGrowerFieldFilter>().SelectMany(x => x.SelectedGrowerIDsWithFieldIDs).SelectMany(x => x.FieldIDs.Select(y => new GFVFiltrationValue { GrowerID = x.GrowerID, FieldID = y })).ToList();

            // OnlyPickedUpLoads is fixed to false here rather than taken from any filter.
            var filters = new StockpileReportingFilters
            {
                CropYear = cropYearFilter.CropYear,
                SiteIDs = siteIDs.Any() ? siteIDs : null,
                StaticVarietyIDs = varietyIDs.Any() ? varietyIDs : null,
                HandlerIDs = handlerIDs.Any() ? handlerIDs : null,
                LoadIDs = loadIDs.Any() ? loadIDs : null,
                LoadIdentifiers = loadIdentifiers.Any() ? loadIdentifiers : null,
                InAndOutDTS = inOutDateRangeFilters!.Any() ? inOutDateRangeFilters!.Single() : null,
                GFVs = GFVs.Any() ? GFVs : null,
                StockpileLotIDs = stockpileLotIDs.Any() ? stockpileLotIDs : null,
                TagFilters = tagFilters.Any() ? tagFilters : null,
                OnlyPickedUpLoads = false
            };

            var result = await _module.LoadStockpileHistory(filters).AsCancellableTask().CancelUsing(cancellationToken);

            // Cast and Single throw unless the report has exactly one data source and it is an
            // ObjectDataSource.
            var dataSource = report.GetDataSources().Cast<ObjectDataSource>().Single();
            dataSource.DataSource = result.ToList();
        }
    }

}
