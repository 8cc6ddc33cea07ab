/*
 * Builds the load audit history report. Configure reads the selected filters and packs them into a
 * LoadReportingFilters query. It then awaits the reporting module's audit history for that query
 * with the caller's cancellation token and hands the rows to the report's single object data
 * source.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Load.LoadAuditHistory;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.Load.LoadAuditHistory
{
    [FilterBy(typeof(CropYearFilter), Required = true)]
    [FilterBy(typeof(LoadIDFilter), Required = true)]
    public class LoadAuditHistoryReportHandler : ReportHandler<LoadAuditHistoryReport>
    {
        private ILoadReportingModule _module;

        public LoadAuditHistoryReportHandler(
            ILoadReportingModule module,
            ICultureProvider cultureProvider,
            IWeightUnitProvider weightUnitProvider,
            ISharedReportHeaderInformationProvider reportHeaderInformationProvider,
            ITimeZoneProvider timeZoneInfoProvider)
            : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module = module;
        }

        public async override Task Configure(LoadAuditHistoryReport report, CancellationToken cancellationToken)
        {
            // Single() throws unless exactly one CropYearFilter is present, so a crop year must be
            // among the Filters before Configure runs.
            var cropYearFilter = Filters.OfType<CropYearFilter>().Single();
            // IDs from every LoadIDFilter instance are merged into one flat list. The range and
            // identifier filters are optional and resolve to null when absent.
            var loadIDs = Filters.OfType<LoadIDFilter>().SelectMany(x => x.LoadIDs).ToList();
            var loadIDRangeFilter = Filters.OfType<LoadIDRangeFilter>().SingleOrDefault();
            var loadIdentifierFilter = Filters.OfType<LoadIdentifierFilter>().SingleOrDefault();

            // An empty load ID list is passed as null rather than as an empty list. A missing
            // range or identifier filter leaves its fields null.
            LoadReportingFilters filters = new()
            {
                CropYear = cropYearFilter.CropYear,
                LoadIDs = loadIDs.Any() ? loadIDs : null,
                LoadIdentifiers = loadIdentifierFilter?.LoadIdentifiers,
                MinLoadID = loadIDRangeFilter?.MinLoadID,
                MaxLoadID = loadIDRangeFilter?.MaxLoadID
            };

            var sourceData = await _module.LoadAuditHistory(filters)
                .AsCancellableTask().CancelUsing(cancellationToken);

            // The report must declare exactly one data source, and it must be an ObjectDataSource,
            // or Cast/Single throw. ToList materializes the rows before they are bound.
            report.GetDataSources().Cast<ObjectDataSource>().Single().DataSource = sourceData.ToList();
        }
    }
}
