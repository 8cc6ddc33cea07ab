/*
 * Declares invoicing calls that load billable items and invoices, save a batch of invoices, and
 * delete invoices one at a time or in bulk.
 */
using ZENLARIX.Models.Write.Invoicing;
using ZENLARIX.Models.Read.Invoicing;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace ZENLARIX.Api
{
    public interface IInvoicingModule : IApiAgreement
    {
        #region Get
        /// <summary>
        /// The billable item filters have no default.
        /// </summary>
        public Task<IEnumerable<BillableInvoiceItem>> LoadBillableInvoiceItems(BillableInvoiceItemFilters billableInvoiceItemFilters);

        public Task<IEnumerable<ZENLARIX.Models.Read.Invoicing.Invoice>> LoadInvoices(InvoiceFilters filters = null);

        /// <summary>
        /// Saves several invoices at once with shared additional details and a crop year, and
        /// returns a sequence of ints.
        /// </summary>
        public Task<IEnumerable<int>> SaveInvoices(IEnumerable<ZENLARIX.Models.Write.Invoicing.Invoice> invoices, AdditionalInvoiceDetails additionalInvoiceDetails, int cropYear);
        public Task DeleteInvoice(int invoiceID, DeleteInfo deleteInfo);

        public Task BulkDeleteInvoices(IEnumerable<int> invoiceIDs, DeleteInfo deleteInfo);
        #endregion

    }
}
