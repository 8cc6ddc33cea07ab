/*
 * Gathers the data for a report of handler bins available for shipment in one crop year. Optional
 * selections for sites, handlers, varieties, grower/field pairs and tags are each flattened into
 * ID lists. Together they form a HandlerFilters that the handler reporting module loads with the
 * cancellation token. The result is bound to the report's single ObjectDataSource.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Models.Handlers;
using ZENLARIX.Reporting.Reports.Growers.GrowerList;
using ZENLARIX.Reporting.Reports.Handlers.HandlerBinsAvailableForShipment;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.Handlers.HandlerBinsAvailableForShipment;

[FilterBy(typeof(CropYearFilter), Required = true)]
[FilterBy(typeof(SiteFilter))]
[FilterBy(typeof(MultipleHandlerFilter), IsSingleInstance = true)]
[FilterBy(typeof(MultipleVarietyFilter), IsSingleInstance = true)]
[FilterBy(typeof(MultipleGrowerFieldFilter), IsSingleInstance = true)]
[FilterBy(typeof(EntitySelectionTagFilter), FilterParameters = new[] { TagEntityTypes.Grower, TagEntityTypes.Field, TagEntityTypes.Inventory })]
public class HandlerBinsAvailableForShipmentReportHandler : ReportHandler<Reports.Handlers.HandlerBinsAvailableForShipment.HandlerBinsAvailableForShipmentReport>
{
    IHandlerReportingModule _module;
    public HandlerBinsAvailableForShipmentReportHandler(IHandlerReportingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneProvider) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneProvider)
    {
        _module = module;
    }

    public override async Task Configure(Reports.Handlers.HandlerBinsAvailableForShipment.HandlerBinsAvailableForShipmentReport report, CancellationToken cancellationToken)
    {
        // Single throws unless exactly one crop-year filter is present.
        CropYearFilter cropYearFilter = Filters.OfType<CropYearFilter>().Single();
        List<int> siteIDs = Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();
        // Handler and variety selections are flattened from each filter's selected items into
        // plain ID lists.
        List<int> handlerIDs = Filters.OfType<MultipleHandlerFilter>().SelectMany(x => x.SelectedHandlers).Select(x => x.ID).ToList();
        List<int> varietyIDs = Filters.OfType<MultipleVarietyFilter>().SelectMany(x => x.SelectedVarieties).Select(x => x.ID).ToList();

        List<EntitySelectionTagFilter> tagFilters = Filters.OfType<EntitySelectionTagFilter>().ToList();

        // Each selected grower gives one pair per field ID. For example, grower 3 with fields 4
        // and 5 gives (3,4) and (3,5).
        List<GFVFiltrationValue> gfvFiltrationValues = Filters.OfType<MultipleGrowerFieldFilter>().SelectMany(x => x.SelectedGrowerIDsWithFieldIDs).ToList()
            .SelectMany(x => x.FieldIDs.ToList().Select(y => new GFVFiltrationValue { GrowerID = x.GrowerID, FieldID = y })).ToList();

        // Each empty selection is passed as null rather than as an empty list, while the crop year
        // is always set.
        HandlerFilters filters = new HandlerFilters
        {
            CropYear = cropYearFilter.CropYear,
            SiteIDs = siteIDs.Any() ? siteIDs : null,
            HandlerIDs = handlerIDs.Any() ? handlerIDs : null,
            VarietyIDs = varietyIDs.Any() ? varietyIDs : null,
            GFVs = gfvFiltrationValues.Any() ? gfvFiltrationValues : null,
            TagFilters = tagFilters.Any() ? tagFilters : null
        };

        // The module call is wrapped with the token passed to Configure.
        IEnumerable<HandlerBinsAvailableForShipmentModel> handlerBinsAvailableForShipment = await _module.LoadHandlerBinsAvailableForShipment(filters).AsCancellableTask().CancelUsing(cancellationToken);

        // The rows are copied into a list before binding, and Single throws unless the report has
        // exactly one ObjectDataSource.
        report.GetDataSources().Cast<ObjectDataSource>().Single().DataSource = handlerBinsAvailableForShipment.ToList();
    }
}
