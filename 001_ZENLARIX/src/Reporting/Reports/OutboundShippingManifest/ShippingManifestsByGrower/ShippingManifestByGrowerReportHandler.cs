/*
 * Builds the shipping-manifests-by-grower report. Configure collects every selected filter, turns
 * empty selections into null and adds a fixed NonHash status. It then awaits the outbound shipping
 * reporting module's manifests-by-handler query with the caller's token and binds the rows to the
 * report's single object data source.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.OutboundShippingManifest;
using ZENLARIX.Reporting.Reports.Loads;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace ZENLARIX.Reporting.Reports.OutboundShippingManifest.ShippingManifestsByGrower
{
    [FilterBy(typeof(CropYearFilter), Required = true)]
    [FilterBy(typeof(SiteFilter))]
    [FilterBy(typeof(MultipleHandlerFilter), IsSingleInstance = true)]
    [FilterBy(typeof(DateRangeFilter))]
    [FilterBy(typeof(EntitySelectionTagFilter), FilterParameters = new[] { TagEntityTypes.Grower, TagEntityTypes.Field })]
    [FilterBy(typeof(MultipleVarietyFilter), IsSingleInstance = true)]
    [FilterBy(typeof(MultipleGrowerFieldFilter), IsSingleInstance = true)]
    [FilterBy(typeof(ScaleFilter))]
    [FilterBy(typeof(ProductTypeFilter), IsSingleInstance = true)]
    public class ShippingManifestByGrowerReportHandler : ReportHandler<ShippingManifestByGrowerReport>
    {
        private IOutboundShippingReportingModule _module;

        public ShippingManifestByGrowerReportHandler(
            IOutboundShippingReportingModule module,
            ICultureProvider cultureProvider,
            IWeightUnitProvider weightUnitProvider,
            ISharedReportHeaderInformationProvider reportHeaderInformationProvider,
            ITimeZoneProvider timeZoneInfoProvider)
            : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module = module;
        }

        public async override Task Configure(ShippingManifestByGrowerReport report, CancellationToken cancellationToken)
        {
            // Single() throws unless exactly one CropYearFilter is present; the other filters are
            // optional.
            var cropYearFilter = Filters.OfType<CropYearFilter>().Single();
            // Site and scale filters carry one ID each and may appear several times, so each
            // yields one list entry per filter instance. Handler and variety filters are instead
            // flattened from their selections.
            var siteIDs = Filters.OfType<SiteFilter>().Select(x => x.SiteID).ToList();
            var scaleIDs = Filters.OfType<ScaleFilter>().Select(x => x.ScaleID).ToList();
            var handlerIDs = Filters.OfType<MultipleHandlerFilter>().SelectMany(x => x.SelectedHandlers).Select(x => x.ID).ToList();
            var varietyIDs = Filters.OfType<MultipleVarietyFilter>().SelectMany(x => x.SelectedVarieties).Select(x => x.ID).ToList();
            var productTypeFilter = Filters.OfType<ProductTypeFilter>().SingleOrDefault();
            // A missing product type filter leaves productType null.
            ProductType? productType = productTypeFilter == null ? null : productTypeFilter.ProductType;
            // Each DateRangeFilter becomes its own DateRange, so several ranges are passed side by
            // side rather than merged.
            var dateRanges = Filters.OfType<DateRangeFilter>().Select(x => new DateRange { StartDate = x.StartDate, EndDate = x.EndDate }).ToList();
            var tagFilters = Filters.OfType<EntitySelectionTagFilter>().ToList();
            var growerFieldOptionFilter = Filters.OfType<MultipleGrowerFieldFilter>()
                .SelectMany(x => x.SelectedGrowerIDsWithFieldIDs)
                .ToList();

            // Expands each grower's field selection into one grower/field pair per field. For
            // example, grower 7 with fields 3 and 5 gives (7,3) and (7,5), and a grower with no
            // field IDs contributes no pair.
            var GFVs = growerFieldOptionFilter.SelectMany(x =>
                    x.FieldIDs.Select(y => new GFVFiltrationValue
                    {
                        GrowerID = x.GrowerID,
                        FieldID = y

                    }).ToList()
                ).ToList();

            // Empty lists are passed as null rather than as empty lists. HashStatus is always
            // NonHash, whatever filters are selected.
            OutboundShippingManifestReportingFilters filters = new()
            {
                CropYear = cropYearFilter.CropYear,
                SiteIDs = siteIDs.Any() ? siteIDs : null,
                ScaleIDs = scaleIDs.Any() ? scaleIDs : null,
                StaticVarietyIDs = varietyIDs.Any() ? varietyIDs : null,
                GFVs = GFVs.Any() ? GFVs : null,
                HandlerIDs = handlerIDs.Any() ? handlerIDs : null,
                DateRanges = dateRanges.Any() ? dateRanges : null,
                TagFilters = tagFilters.Any() ? tagFilters : null,
                ProductType = productType,
                HashStatus = HashStatus.NonHash
            };

            var sourceData = await _module.LoadOutboundShippingManifestsByHandlerForReporting(filters)
                .AsCancellableTask().CancelUsing(cancellationToken);

            // The report must declare exactly one data source, and it must be an ObjectDataSource,
            // or Cast/Single throw. The rows are materialized with ToList before binding.
            report.GetDataSources().Cast<ObjectDataSource>().Single().DataSource = sourceData.ToList();
        }
    }
}
