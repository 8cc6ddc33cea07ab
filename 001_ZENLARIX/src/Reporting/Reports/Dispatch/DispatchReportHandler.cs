/*
 * Builds the dispatch report from the filters the user has applied. The FilterBy attributes list
 * which filter types the report accepts. Configure reads those filter instances from the inherited
 * Filters collection and gathers their values into one DispatchReportingFilters model. It then
 * loads the matching dispatch rows from the dispatch reporting module and binds them as a list to
 * the report's only ObjectDataSource.
 */
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Threading.Tasks;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Models.Dispatch;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.Dispatch
{
    /// <summary>
    /// Configure reads cropYearFilter.CropYear without a null check, so it depends on the crop year
    /// filter being present, which Required asks for. The tag filter's FilterParameters limits it
    /// to the Grower and PendingLoad tag entity types without needing a separate filter type.
    /// </summary>
    [FilterBy(typeof(CropYearFilter), Required = true)]
    [FilterBy(typeof(GrowerFilter))]
    [FilterBy(typeof(MultipleCarrierFilter), IsSingleInstance = true)]
    [FilterBy(typeof(LoadIDFilter), IsSingleInstance = true)]
    [FilterBy(typeof(DispatchGrowerFilter))]
    [FilterBy(typeof(DispatchStatusFilter))]
    [FilterBy(typeof(DateRangeFilter))]
    [FilterBy(typeof(SiteFilter))]
    [FilterBy(typeof(EntitySelectionTagFilter), FilterParameters = new [] 
    { 
        TagEntityTypes.Grower,
        TagEntityTypes.PendingLoad
    })]
    public class DispatchReportHandler : ReportHandler<DispatchReport>
    {
        private IDispatchReportingModule _module;

        public DispatchReportHandler(IDispatchReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneProvider)
        {
            _module = module;
        }

        public override async Task Configure(DispatchReport report, CancellationToken cancellationToken)
        {
            // SingleOrDefault throws if two crop year filters are present. If none is present it
            // returns null, and the CropYear read below then fails.
            var cropYearFilter = Filters.OfType<CropYearFilter>().SingleOrDefault();

            var siteIDs = Filters.OfType<SiteFilter>()
                                    .Select(x => x.SiteID)
                                    .ToList();

            // Each carrier filter holds several selected carriers, so SelectMany flattens them.
            // For example, two filters with 2 and 3 carriers give 5 carrier IDs.
            var carrierIDs = Filters.OfType<MultipleCarrierFilter>()
                                        .SelectMany(x => x.SelectedCarriers)
                                        .Select(x => x.ID)
                                        .ToList();

            var growerIDs = Filters.OfType<GrowerFilter>()
                                    .Select(x => x.GrowerID)
                                    .ToList();

            var loadIDs = Filters.OfType<LoadIDFilter>()
                                .SelectMany(x => x.LoadIDs)
                                .ToList();

            var dispatchGrowerIDs = Filters.OfType<DispatchGrowerFilter>()
                                            .Select(x => x.DispatchGrowerID)
                                            .ToList();

            // At most one status filter may be present, or SingleOrDefault throws. With none,
            // DispatchStatus keeps its default value.
            var dispatchStatus = Filters.OfType<DispatchStatusFilter>()
                                        .Select(x => x.Statuses)
                                        .SingleOrDefault();

            var tagFilter = Filters.OfType<EntitySelectionTagFilter>().ToList();

            var dateRanges = Filters.OfType<DateRangeFilter>().Select(x => new DateRange()
            {
                StartDate = x.StartDate,
                EndDate = x.EndDate
            }).ToList();
            
            // Each empty list is sent as null, so a filter kind the user did not apply reaches the
            // module as null rather than as an empty list. For example, no SiteFilter instances
            // gives SiteIDs = null.
            var filtrationModel = new DispatchReportingFilters()
            {
                CropYear = cropYearFilter.CropYear,
                SiteIDs = siteIDs.Any() ? siteIDs : null,
                LoadIDs = loadIDs.Any() ? loadIDs : null,
                GrowerIDs = growerIDs.Any() ? growerIDs : null,
                CarrierIDs = carrierIDs.Any() ? carrierIDs : null,
                DispatchGrowerIDs = dispatchGrowerIDs.Any() ? dispatchGrowerIDs : null,
                DispatchStatus = dispatchStatus,
                TagFilters = tagFilter.Any() ? tagFilter : null,
                DateRanges = dateRanges.Any() ? dateRanges : null
            };

            // The module call takes no token itself. The cancellation token is applied only
            // through the AsCancellableTask/CancelUsing chain around the awaited call.
            IEnumerable<DispatchModel> dispatches = await _module.
                                        LoadDispatchReportingData(filtrationModel).
                                        AsCancellableTask().
                                        CancelUsing(cancellationToken);
            // The report must define exactly one data source, and it must be an ObjectDataSource.
            // Otherwise Single or Cast throws. ToList materializes the rows before they are bound.
            var dataSource = report.GetDataSources().Cast<ObjectDataSource>().Single();
            dataSource.DataSource = dispatches.ToList();
        }
    }
}
