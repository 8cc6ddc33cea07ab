/*
 * Lists deleted loads for one crop year. Configure takes the single crop year filter and builds
 * LoadReportingFilters from it alone. It awaits the module's deleted-load query with the caller's
 * cancellation token and binds the materialized loads to the report's single object data source.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ZENLARIX.Reporting.Reports.Loads.DeletedLoads
{
    [FilterBy(typeof(Filtering.Filters.CropYearFilter), Required = true)]
    public class DeletedLoadsReportHandler : ReportHandler<ZENLARIX.Reporting.Loads.DeletedLoadsReport>
    {
        private ILoadReportingModule _module;
        public DeletedLoadsReportHandler(
            ILoadReportingModule module, 
            ICultureProvider cultureProvider,
            IWeightUnitProvider weightUnitProvider, 
            ISharedReportHeaderInformationProvider reportHeaderInformationProvider, 
            ITimeZoneProvider timeZoneInfoProvider) : base(
                cultureProvider, 
                weightUnitProvider, 
                reportHeaderInformationProvider, 
                timeZoneInfoProvider)
        {
            _module = module;
        }

        public override async Task Configure(ZENLARIX.Reporting.Loads.DeletedLoadsReport report, CancellationToken cancellationToken)
        {
            // Single throws if no crop year filter is present, or if more than one is.
            var cropYearFilter = Filters.OfType<Filtering.Filters.CropYearFilter>().Single();

            // Only CropYear is set; every other filter field keeps the default that
            // LoadReportingFilters gives it.
            var filters = new LoadReportingFilters
            {
                CropYear = cropYearFilter.CropYear,
            };

            var loads = await _module.LoadDeletedLoads(filters)
                .AsCancellableTask()
                .CancelUsing(cancellationToken);

            // Requires exactly one data source on the report, and it must be an ObjectDataSource;
            // otherwise Cast or Single throws.
            report.GetDataSources()
                .Cast<Telerik.Reporting.ObjectDataSource>()
                .Single()
                .DataSource = loads.ToList();
        }
    }
}
