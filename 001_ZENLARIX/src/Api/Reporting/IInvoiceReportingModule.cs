/*
 * Declares one report read returning invoice items for required filters.
 */
namespace ZENLARIX.Api.Reporting
{
    public interface IInvoiceReportingModule : IApiAgreement
    {
        Task<IEnumerable<ZENLARIX.Reporting.Models.Invoicing.InvoiceItem>> LoadInvoicesForReporting(InvoiceReportingFilters filters);
    }
}
