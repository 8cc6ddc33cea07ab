/*
 * Supplies the rows for a stockpile inventory report of grower percentages. Configure turns the
 * selected crop year, site, variety, tag and grower-field filters into a StockpileReportingFilters
 * object. Every optional list that comes out empty is passed as null instead. It then awaits the
 * module's load under the caller's cancellation token and hands the result to the report's single
 * ObjectDataSource.
 */
using ZENLARIX.Api.Reporting;

using ZENLARIX.Reporting.Models;
using ZENLARIX.Reporting.Filters;

using ZENLARIX.Reporting.Filtering.Filters;
using System.Threading;
using ZENLARIX.Services;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Models.Stockpile;
using ZENLARIX.Utilities;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.Stockpile.StockpileInventoryGrowerPercentages
{
    [FilterBy(typeof(CropYearFilter), Required = true)]
    [FilterBy(typeof(SiteFilter))]
    [FilterBy(typeof(MultipleGrowerFieldFilter), IsSingleInstance = true)]
    [FilterBy(typeof(MultipleVarietyFilter), IsSingleInstance = true)]
    [FilterBy(typeof(EntitySelectionTagFilter), FilterParameters = new[] { TagEntityTypes.Grower, TagEntityTypes.Field })]
    public class StockpileInventoryGrowerPercentagesReportHandler(IStockpileReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider sharedReportHeaderInformationProvider, ITimeZoneProvider timeZoneProvider) : ReportHandler<StockpileInventoryGrowerPercentagesReport>(cultureProvider, weightUnitProvider, sharedReportHeaderInformationProvider, timeZoneProvider)
    {
        private IStockpileReportingModule _module = module;

        public override async Task Configure(StockpileInventoryGrowerPercentagesReport report, CancellationToken cancellationToken)
        {
            // Single throws if the required crop year filter is missing or appears more than once.
            var cropYearFilter = Filters.OfType<CropYearFilter>().Single();
            var siteIDs = Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();
            var varietyIDs = Filters.OfType<MultipleVarietyFilter>().SelectMany(x => x.SelectedVarieties).Select(x => x.ID).ToList();

            // Tag filters are passed on whole as filter objects, not reduced to IDs like the other
            // criteria.
            var tagFilters = Filters.OfType<EntitySelectionTagFilter>().ToList();

            // Each grower's field IDs become one grower-field pair per field, and a grower with an
            // empty field list contributes no pair.
            var GFVs = Filters.OfType<MultipleGrowerFieldFilter>().SelectMany(x => x.SelectedGrowerIDsWithFieldIDs).SelectMany(x => x.FieldIDs.Select(y => new GFVFiltrationValue { GrowerID = x.GrowerID, FieldID = y })).ToList();

            var filters = new StockpileReportingFilters
            {
                CropYear = cropYearFilter.CropYear,
                SiteIDs = siteIDs.Any() ? siteIDs : null,
                StaticVarietyIDs = varietyIDs.Any() ? varietyIDs : null,
                TagFilters = tagFilters.Any() ? tagFilters : null,
                GFVs = GFVs.Any() ? GFVs : null
            };

            var result = await _module.LoadStockpileInventoryGrowerPercentages(filters).AsCancellableTask().CancelUsing(cancellationToken);

            // The report must hold exactly one data source of type ObjectDataSource, or Cast or
            // Single throws.
            var dataSource = report.GetDataSources().Cast<ObjectDataSource>().Single();
            // Bound as returned, without ToList.
            dataSource.DataSource = result;
        }
    }
}
