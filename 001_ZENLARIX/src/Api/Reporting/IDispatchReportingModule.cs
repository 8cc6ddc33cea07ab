/*
 * Declares one report read returning dispatch models for required filters.
 */
namespace ZENLARIX.Api.Reporting
{
    public interface IDispatchReportingModule : IApiAgreement
    {
        Task<IEnumerable<ZENLARIX.Reporting.Models.Dispatch.DispatchModel>> LoadDispatchReportingData(DispatchReportingFilters filters);
    }
}
