/*
 * Builds the data for a report of outbound shipments by handler. Configure reads the crop year,
 * site, handler and date-range selections from the inherited Filters collection and packs them
 * into one OutboundShippingManifestReportingFilters object. It then loads the matching rows from
 * the reporting module, with cancellation applied, and binds the resulting list to the report's
 * single ObjectDataSource.
 */
using ZENLARIX.Api;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.OutboundShipping.OutboundShipmentsByHandler;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.OuboundShipping.OutboundShipmentsByHandler
{
    [FilterBy(typeof(CropYearFilter), Required = true)]
    [FilterBy(typeof(SiteFilter))]
    [FilterBy(typeof(DateRangeFilter))]
    [FilterBy(typeof(MultipleHandlerFilter), IsSingleInstance = true)]
    public class OutboundShipmentsByHandlerReportHandler : ReportHandler<OutboundShipmentsByHandlerReport>
    {
        private readonly IOutboundShippingReportingModule _module;

        public OutboundShipmentsByHandlerReportHandler(
            IOutboundShippingReportingModule module,
            ICultureProvider cultureProvider,
            IWeightUnitProvider weightUnitProvider,
            ISharedReportHeaderInformationProvider headerProvider,
            ITimeZoneProvider timeZoneProvider)
            : base(cultureProvider, weightUnitProvider, headerProvider, timeZoneProvider)
        {
            _module = module;
        }

        public override async Task Configure(OutboundShipmentsByHandlerReport report, CancellationToken cancellationToken)
        {
            // Single throws unless exactly one crop year filter is present, so the query always
            // carries a crop year.
            var cropYearFilter = Filters.OfType<CropYearFilter>().Single();
            var siteIDs = Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();
            // Each handler filter's selections are flattened into one list of handler IDs, and
            // repeated IDs are kept as they are.
            var handlerIDs = Filters.OfType<MultipleHandlerFilter>().SelectMany(x => x.SelectedHandlers).Select(x => x.ID).ToList();
            var dateRanges = Filters.OfType<DateRangeFilter>().Select(x => new DateRange() { StartDate = x.StartDate, EndDate = x.EndDate }).ToList();

            // Each empty list is sent as null rather than as an empty list, so a filter kind with
            // no entries reaches the module as unset.
            var filters = new OutboundShippingManifestReportingFilters()
            {
                CropYear = cropYearFilter.CropYear,
                SiteIDs = siteIDs.Any() ? siteIDs : null,
                HandlerIDs = handlerIDs.Any() ? handlerIDs : null,
                DateRanges = dateRanges.Any() ? dateRanges : null
            };

            IEnumerable<Models.OutboundShipmentsByHandlerReport.OutboundShipmentByHandler> model = await _module.LoadOutboundShipmentsForReporting(filters).AsCancellableTask().CancelUsing(cancellationToken);
            // Cast and Single throw unless the report defines exactly one data source and that
            // source is an ObjectDataSource. ToList below turns the loaded rows into a list before
            // binding.
            ObjectDataSource reportSource = report.GetDataSources().Cast<ObjectDataSource>().Single();
            reportSource.DataSource = model.ToList();
        }
    }
}
