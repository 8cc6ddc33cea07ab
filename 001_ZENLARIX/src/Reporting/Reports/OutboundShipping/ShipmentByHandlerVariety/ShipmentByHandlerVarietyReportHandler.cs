/*
 * Fills a shipment report with data. Configure gathers the selected filters from the inherited
 * Filters collection and packs them into one OutboundShippingManifestReportingFilters object. It
 * then loads the rows from the outbound shipping reporting module and binds them to the report's
 * single object data source. The attributes on the class list the filter types this report
 * accepts, and crop year is the only one marked required. Configure depends on Filters already
 * being filled, because every value it sends comes from there.
 */
using ZENLARIX.Api;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Models.OutboundShipments;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using System.Collections.Generic;
using System.Linq;

namespace ZENLARIX.Reporting.Reports.OutboundShipping.ShipmentByHandlerVariety
{
    [FilterBy(typeof(CropYearFilter), Required = true)]
    [FilterBy(typeof(SiteFilter))]
    [FilterBy(typeof(MultipleHandlerFilter), IsSingleInstance = true)]
    [FilterBy(typeof(MultipleVarietyFilter), IsSingleInstance = true)]
    [FilterBy(typeof(DateRangeFilter))]
    [FilterBy(typeof(MultipleGrowerFieldFilter), IsSingleInstance = true)]
    [FilterBy(typeof(EntitySelectionTagFilter), FilterParameters = new TagEntityTypes[] { TagEntityTypes.Grower, TagEntityTypes.Field })]
    public class ShipmentByHandlerVarietyReportHandler : ReportHandler<ShipmentByHandlerVarietyReport>
    {
        // Set once by the constructor; Configure uses it for its one data load.
        private IOutboundShippingReportingModule _module;

        public ShipmentByHandlerVarietyReportHandler(IOutboundShippingReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneProvider)
        {
            _module = module;
        }
        public async override System.Threading.Tasks.Task Configure(ShipmentByHandlerVarietyReport report, System.Threading.CancellationToken cancellationToken)
        {
            // Single throws unless exactly one crop year filter is present, so the crop year is
            // never left unset.
            CropYearFilter cyFilter = Filters.OfType<CropYearFilter>().Single();
            List<int> siteIDs = Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();
            List<int> handlerIDs = Filters.OfType<MultipleHandlerFilter>().SelectMany(x => x.SelectedHandlers).Select(x => x.ID).ToList();
            List<int> varietyIDs = Filters.OfType<MultipleVarietyFilter>().SelectMany(x => x.SelectedVarieties).Select(x => x.ID).ToList();
            List<EntitySelectionTagFilter> selectionFilters = Filters.OfType<EntitySelectionTagFilter>().ToList();
            // Turns each grower's field list into one grower–field pair per field. For example,
            // grower 7 with fields 3 and 4 gives (7,3) and (7,4), and a grower with no fields adds
            // nothing.
            List<GFVFiltrationValue> gfvs = Filters.OfType<MultipleGrowerFieldFilter>().SelectMany(x => x.SelectedGrowerIDsWithFieldIDs).ToList().SelectMany(x => x.FieldIDs.ToList().Select(y => new GFVFiltrationValue { GrowerID = x.GrowerID, FieldID = y })).ToList();
            List<DateRange> dateRanges = Filters.OfType<DateRangeFilter>().Select(x => new DateRange()
            {
                StartDate = x.StartDate,
                EndDate = x.EndDate
            }).ToList();

            // Each list that came out empty is sent as null rather than as an empty list.
            OutboundShippingManifestReportingFilters filters = new OutboundShippingManifestReportingFilters()
            {
                CropYear = cyFilter.CropYear,
                SiteIDs = siteIDs.Any() ? siteIDs : null,
                HandlerIDs = handlerIDs.Any() ? handlerIDs : null,
                StaticVarietyIDs = varietyIDs.Any() ? varietyIDs : null,
                DateRanges = dateRanges.Any() ? dateRanges : null,
                TagFilters = selectionFilters.Any() ? selectionFilters : null,
                GFVs = gfvs.Any() ? gfvs : null,
            };

            IEnumerable<ShipmentByHandlerVarietyModel> models = await _module.LoadShipmentByHandlerVariety(filters).AsCancellableTask().CancelUsing(cancellationToken);
            // The rows are copied into a list before binding. Single and Cast throw if the report
            // holds other than one data source or if that source is not an ObjectDataSource.
            report.GetDataSources().Cast<Telerik.Reporting.ObjectDataSource>().Single().DataSource = models.ToList();
        }
    }
}
