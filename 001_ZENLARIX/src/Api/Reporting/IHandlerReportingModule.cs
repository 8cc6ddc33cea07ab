/*
 * Declares handler report reads for bins available for shipment and for contact information; both
 * take handler filters that default to null.
 */
namespace ZENLARIX.Api.Reporting
{
    public interface IHandlerReportingModule : IApiAgreement
    {
        Task<IEnumerable<ZENLARIX.Reporting.Models.Handlers.HandlerBinsAvailableForShipmentModel>> LoadHandlerBinsAvailableForShipment(HandlerFilters? filters = null);

        Task<IEnumerable<ZENLARIX.Reporting.Models.HandlerContactInformationReport.HandlerContactInformation>> LoadHandlerContactInformation(HandlerFilters? filters = null);
    }
}
