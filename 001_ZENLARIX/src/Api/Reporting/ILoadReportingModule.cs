/*
 * Declares load report reads: movement audit history requires filters, while the deleted-loads
 * read takes filters defaulting to null.
 */
namespace ZENLARIX.Api.Reporting
{
    public interface ILoadReportingModule : IApiAgreement
    {
        Task<IEnumerable<ZENLARIX.Reporting.Models.LoadAuditHistoryReport.LoadMovementAuditRecord>> LoadAuditHistory(LoadReportingFilters filters);

        Task<IEnumerable<ZENLARIX.Reporting.Models.DeletedLoadsReport.Load>> LoadDeletedLoads(LoadReportingFilters? filters = null);
    }
}
