/*
 * Gathers the filter selections for the shipping manifests by handler report and builds one
 * OutboundShippingManifestReportingFilters query from them. It loads the matching rows through the
 * reporting module with cancellation applied and binds the list to the report's single
 * ObjectDataSource. Any filter kind with no selection is passed as null.
 */
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Reports.OutboundShippingManifest;
using ZENLARIX.Api;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Models.ShippingManifestsByHandlerReport;
using ZENLARIX.Reporting.OutboundShippingManifest;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.OutboundShippingManifest.ShippingManifestsByHandler
{
    [FilterBy(typeof(CropYearFilter), Required = true)]
    [FilterBy(typeof(SiteFilter))]
    [FilterBy(typeof(MultipleHandlerFilter), IsSingleInstance = true)]
    [FilterBy(typeof(DateRangeFilter))]
    [FilterBy(typeof(EntitySelectionTagFilter), FilterParameters = new TagEntityTypes[] { TagEntityTypes.Grower, TagEntityTypes.Field })]
    [FilterBy(typeof(MultipleVarietyFilter), IsSingleInstance = true)]
    [FilterBy(typeof(MultipleGrowerFieldFilter), IsSingleInstance = true)]
    [FilterBy(typeof(ScaleFilter))]
    public class ShippingManifestByHandlerReportHandler : ReportHandler<ShippingManifestByHandlerReport>
    {
        private readonly IOutboundShippingReportingModule _module;

        public ShippingManifestByHandlerReportHandler(
            IOutboundShippingReportingModule module,
            ICultureProvider cultureProvider,
            IWeightUnitProvider weightUnitProvider,
            ISharedReportHeaderInformationProvider reportHeaderInformationProvider,
            ITimeZoneProvider timeZoneInfoProvider)
            : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module = module;
        }

        public override async Task Configure(ShippingManifestByHandlerReport report, CancellationToken cancellationToken)
        {
            // Single throws unless exactly one crop year filter exists, which makes the crop year
            // the only filter that is always set.
            var cropYearFilter = Filters.OfType<CropYearFilter>().Single();
            var siteIDs = Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();
            var scaleIDs = Filters.OfType<ScaleFilter>().Select(x => x.ScaleID).ToList();
            var handlerIDs = Filters.OfType<MultipleHandlerFilter>().SelectMany(x => x.SelectedHandlers).Select(x => x.ID).ToList();
            var varietyIDs = Filters.OfType<MultipleVarietyFilter>().SelectMany(x => x.SelectedVarieties).Select(x => x.ID).ToList();
            var dateRanges = Filters.OfType<DateRangeFilter>().Select(x => new DateRange() { StartDate = x.StartDate, EndDate = x.EndDate }).ToList();
            var tagFilters = Filters.OfType<EntitySelectionTagFilter>().ToList();
            // Expands each grower's field IDs into one grower and field pair per field. For
            // example, grower 7 with fields 3 and 4 yields the pairs 7/3 and 7/4. A grower whose
            // FieldIDs list is empty yields no pairs at all.
            var gfvs = Filters.OfType<MultipleGrowerFieldFilter>()
                .SelectMany(x => x.SelectedGrowerIDsWithFieldIDs)
                .ToList()
                .SelectMany(x => x.FieldIDs.Select(y => new GFVFiltrationValue()
                {
                    GrowerID = x.GrowerID,
                    FieldID = y
                })).ToList();

            // Empty lists become null, so an unused filter kind is sent as unset rather than as an
            // empty list.
            var filters = new OutboundShippingManifestReportingFilters
            {
                CropYear = cropYearFilter.CropYear,
                SiteIDs = siteIDs.Any() ? siteIDs : null,
                ScaleIDs = scaleIDs.Any() ? scaleIDs : null,
                StaticVarietyIDs = varietyIDs.Any() ? varietyIDs : null,
                GFVs = gfvs.Any() ? gfvs : null,
                HandlerIDs = handlerIDs.Any() ? handlerIDs : null,
                DateRanges = dateRanges.Any() ? dateRanges : null,
                TagFilters = tagFilters.Any() ? tagFilters : null
            };


            IEnumerable<OutboundShippingManifestsByHandler> model = await _module.LoadOutboundShippingManifestsByHandlerForReporting(filters).AsCancellableTask().CancelUsing(cancellationToken);

            // Cast and Single throw unless the report has exactly one data source and that source
            // is an ObjectDataSource. ToList fixes the loaded rows into a list before they are
            // bound.
            ObjectDataSource reportSource = report.GetDataSources().Cast<ObjectDataSource>().Single();
            reportSource.DataSource = model.ToList();
        }
    }
}
