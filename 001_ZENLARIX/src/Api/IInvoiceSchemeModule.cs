/*
 * Declares invoice scheme operations. These cover filtered reads of Read schemes, loading a Write
 * scheme by ID to edit and save, delete with a DeleteInfo, retire and unretire.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Write.Invoicing;
using ZENLARIX.Models.Read.Invoicing;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IInvoiceSchemeModule : IApiAgreement
    {
        #region Get
        /// <summary>
        /// Both arguments have defaults: filters are null and the status is Active.
        /// </summary>
        public Task<IEnumerable<ZENLARIX.Models.Read.Invoicing.InvoiceScheme>> Load(InvoiceSchemeFilters invoiceSchemeFilters = null, RetiredStatus retiredStatus = RetiredStatus.Active);
        public Task<ZENLARIX.Models.Write.Invoicing.InvoiceScheme> LoadWriteable(int invoiceSchemeID);
        public Task Save(ZENLARIX.Models.Write.Invoicing.InvoiceScheme invoiceScheme);
        public Task Delete(int invoiceSchemeID, DeleteInfo deleteInfo);
        public Task Retire(int invoiceSchemeID);
        public Task Unretire(int invoiceSchemeID);
        #endregion
    }
}
