/*
 * Fills a two-part daily facility summary report grouped by plant. Configure turns the crop year,
 * site, plant and date range filters into DailyFacilitySummaryFilters and loads the summaries
 * once. It binds the result to two named data sources: one gets the summaries themselves and the
 * other gets a flattened list of their plant summaries. The template must contain object data
 * sources named objectDataSource1 and objectDataSource2.
 */
using ZENLARIX.Api;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.DailyFacilitySummary;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.DailyFacilitySummary.DailyFacilitySummaryByPlant
{
    [FilterBy(typeof(CropYearFilter), Required = true)]
    [FilterBy(typeof(SiteFilter))]
    [FilterBy(typeof(PlantFilter))]
    [FilterBy(typeof(DateRangeFilter))]
    public class DailyFacilitySummaryByPlantReportHandler : ReportHandler<DailyFacilitySummaryByPlantReport>
    {
        private IDailyFacilitySummaryModule _module;
        public DailyFacilitySummaryByPlantReportHandler(IDailyFacilitySummaryModule module,
            ICultureProvider cultureProvider,
            IWeightUnitProvider weightUnitProvider,
            ISharedReportHeaderInformationProvider reportHeaderInformationProvider,
            ITimeZoneProvider timeZoneInfoProvider)
            : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module = module;
        } 
        public override async Task Configure(DailyFacilitySummaryByPlantReport report, CancellationToken cancellationToken)
        {
            // Crop year is required, and Single throws unless exactly one crop year filter is
            // present; the other filters may be absent.
            CropYearFilter cropYearFilter = this.Filters.OfType<CropYearFilter>().Single();
            List<int> siteIDs = this.Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();
            List<int> plantIDs = this.Filters.OfType<PlantFilter>().Select(x => x.PlantID).ToList();
            List<DateRange>? dateRanges = this.Filters.OfType<DateRangeFilter>().Select(x => new DateRange() { StartDate = x.StartDate, EndDate = x.EndDate }).ToList();

            // Any empty filter list is replaced by null before the load.
            var options = new DailyFacilitySummaryFilters
            {
                CropYear = cropYearFilter.CropYear,
                PlantIDs = plantIDs.Any() ? plantIDs : null,
                SiteIDs = siteIDs.Any() ? siteIDs : null,
                DateRanges = dateRanges.Any() ? dateRanges : null
            };

            var dailyFacilitySummaries = await _module.LoadDailyFacilitySummary(options).AsCancellableTask().CancelUsing(cancellationToken);


            // Data sources are picked by name because this template holds more than one, and a
            // plain Single() would throw here.
            report.GetDataSources().Cast<ObjectDataSource>().Single(x => x.Name == "objectDataSource1").DataSource = dailyFacilitySummaries.ToList();
            // SelectMany joins every summary's PlantSummaries into one list. For example,
            // summaries with 3 and 2 plant entries give 5 rows, kept in that order.
            var plantSummaries = dailyFacilitySummaries.SelectMany(x => x.PlantSummaries).ToList();
            report.GetDataSources().Cast<ObjectDataSource>().Single(x => x.Name == "objectDataSource2").DataSource = plantSummaries;
        }
    }
}
