/*
 * Declares one report read returning handler empty-container statuses for required empty-container
 * filters.
 */
namespace ZENLARIX.Api.Reporting
{
    public interface IEmptyContainerReportingModule : IApiAgreement
    {
        Task<IEnumerable<ZENLARIX.Reporting.Models.HandlerBinStatusReport.HandlerEmptyContainerStatus>> LoadHandlerEmptyContainerStatusForReporting(EmptyContainerReportingFilters filters);
    }
}
