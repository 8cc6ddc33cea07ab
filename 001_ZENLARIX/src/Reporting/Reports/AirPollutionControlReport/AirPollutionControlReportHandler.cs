/*
 * Builds the air pollution control daily processing report by turning the handler's active filters
 * into an AirPollutionControlReportFilters object. It loads the matching rows through the
 * reporting module and binds them as a list to the report's single object data source. The
 * attributes declare which filters the report offers, and crop year is required. Configure reads
 * Filters directly, so Filters must be populated before it runs.
 */
using ZENLARIX.Api;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.AirPollutionControlReport;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.AirPollutionControlReport
{
    [FilterBy(typeof(CropYearFilter), Required = true)]
    [FilterBy(typeof(PlantFilter))]
    [FilterBy(typeof(DateRangeFilter))]
    public class AirPollutionControlReportHandler : ReportHandler<AirPollutionControlDailyProcessingReport>
    {
        private IRunReportingModule _module;
        public AirPollutionControlReportHandler(IRunReportingModule module,
            ICultureProvider cultureProvider,
            IWeightUnitProvider weightUnitProvider,
            ISharedReportHeaderInformationProvider sharedReportHeader,
            ITimeZoneProvider timeZoneProvider)
            : base(cultureProvider, weightUnitProvider, sharedReportHeader, timeZoneProvider)
        {
            _module = module;
        }

        public override async Task Configure(AirPollutionControlDailyProcessingReport report, CancellationToken cancellationToken)
        {
            // Single throws unless exactly one crop year filter is present, which matches the
            // Required flag above.
            CropYearFilter cropYearFilter = this.Filters.OfType<CropYearFilter>().Single();
            List<int> plantIDs = this.Filters.OfType<PlantFilter>().Select(x => x.PlantID).ToList();
            List<int> siteIDs = this.Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();
            List<DateRange>? dateRanges = this.Filters.OfType<DateRangeFilter>().Select(x => new DateRange() { StartDate = x.StartDate, EndDate = x.EndDate }).ToList();

            // Each empty filter list is passed as null rather than as an empty list. For example,
            // with no plant filters and one site filter for site 4, PlantIDs is null and SiteIDs
            // is [4].
            var options = new AirPollutionControlReportFilters
            {
                CropYear = cropYearFilter.CropYear,
                PlantIDs = plantIDs.Any() ? plantIDs : null,
                SiteIDs = siteIDs.Any() ? siteIDs : null,
                DateRange = dateRanges.Any() ? dateRanges : null
            };

            // The load is wrapped so that the caller's cancellation token applies to the awaited
            // result.
            var airPollutionData = await _module.LoadAirPollutionControlDailyProcessing(options).AsCancellableTask().CancelUsing(cancellationToken);

            // Single throws if the template has zero data sources or more than one, and ToList
            // materialises the rows before they are bound.
            report.GetDataSources().Cast<ObjectDataSource>().Single().DataSource = airPollutionData.ToList();
        }
    }
}
