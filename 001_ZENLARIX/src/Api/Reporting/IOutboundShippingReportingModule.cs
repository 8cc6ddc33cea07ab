/*
 * Declares three outbound shipping report reads that share one filter type: shipments by handler,
 * shipping manifests by handler, and shipments by handler and variety. All three require the
 * filters argument.
 */
namespace ZENLARIX.Api.Reporting
{
    public interface IOutboundShippingReportingModule : IApiAgreement
    {
        Task<IEnumerable<ZENLARIX.Reporting.Models.OutboundShipmentsByHandlerReport.OutboundShipmentByHandler>> LoadOutboundShipmentsForReporting(OutboundShippingManifestReportingFilters filters);

        Task<IEnumerable<ZENLARIX.Reporting.Models.ShippingManifestsByHandlerReport.OutboundShippingManifestsByHandler>> LoadOutboundShippingManifestsByHandlerForReporting(OutboundShippingManifestReportingFilters filters);

        Task<IEnumerable<ZENLARIX.Reporting.Models.OutboundShipments.ShipmentByHandlerVarietyModel>> LoadShipmentByHandlerVariety(OutboundShippingManifestReportingFilters filters);
    }
}
