/*
 * Fills the daily facility summary report from the crop year, site, plant and date range filters.
 * Configure packs those filters into DailyFacilitySummaryFilters and loads the summaries through
 * the daily facility summary module. The result is bound as a list to the report's single object
 * data source. Unlike the by-plant handler, this one does not bind a flattened plant list.
 */
using ZENLARIX.Api;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.DailyFacilitySummary;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.DailyFacilitySummary
{
    [FilterBy(typeof(CropYearFilter), Required = true)]
    [FilterBy(typeof(SiteFilter))]
    [FilterBy(typeof(PlantFilter))]
    [FilterBy(typeof(DateRangeFilter))]
    public class DailyFacilitySummaryReportHandler : ReportHandler<DailyFacilitySummaryReport>
    {
        private IDailyFacilitySummaryModule _module;
        public DailyFacilitySummaryReportHandler(IDailyFacilitySummaryModule module,
            ICultureProvider cultureProvider,
            IWeightUnitProvider weightUnitProvider,
            ISharedReportHeaderInformationProvider reportHeaderInformationProvider,
            ITimeZoneProvider timeZoneInfoProvider)
            : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module = module;
        }
        public override async Task Configure(DailyFacilitySummaryReport report, CancellationToken cancellationToken)
        {
            // Single throws unless exactly one crop year filter is present, which matches its
            // Required flag.
            CropYearFilter cropYearFilter = this.Filters.OfType<CropYearFilter>().Single();
            List<int> siteIDs = this.Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();
            List<int> plantIDs = this.Filters.OfType<PlantFilter>().Select(x => x.PlantID).ToList();
            List<DateRange>? dateRanges = this.Filters.OfType<DateRangeFilter>().Select(x => new DateRange() { StartDate = x.StartDate, EndDate = x.EndDate }).ToList();

            // Each list with no entries is passed as null. For example, with one plant filter for
            // plant 12 and no site filters, PlantIDs is [12] and SiteIDs is null.
            var options = new DailyFacilitySummaryFilters
            {
                CropYear = cropYearFilter.CropYear,
                PlantIDs = plantIDs.Any() ? plantIDs : null,
                SiteIDs = siteIDs.Any() ? siteIDs : null,
                DateRanges = dateRanges.Any() ? dateRanges : null
            };

            var dailyFacilitySummaries = await _module.LoadDailyFacilitySummary(options).AsCancellableTask().CancelUsing(cancellationToken);

            // Single throws if the template holds zero data sources or more than one, and ToList
            // materialises the loaded summaries before they are bound.
            report.GetDataSources().Cast<ObjectDataSource>().Single().DataSource = dailyFacilitySummaries.ToList();
        }
    }
}
