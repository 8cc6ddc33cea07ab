/*
 * Declares invoice item type operations. These cover filtered reads, full and partial Write models
 * that are each loaded by ID and saved separately, retire, unretire and delete.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Invoicing;
using ZENLARIX.Models.Write.Invoicing;
using ZENLARIX.Models.Write.Invoicing.PartialInvoiceItemType;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IInvoiceItemTypeModule : IApiAgreement
    {
        #region Get
        public Task Retire(int invoiceItemTypeID);
        public Task Unretire(int invoiceItemTypeID);
        /// <summary>
        /// Returns simplified items; filters default to null and the status defaults to Active.
        /// </summary>
        public Task<IEnumerable<InvoiceItemTypeSimple>> Load(InvoiceItemTypeFilters invoiceItemTypeFilters = null, RetiredStatus retiredStatus = RetiredStatus.Active);
        public Task<InvoiceItemType> LoadWriteable(int invoiceItemTypeID);
        /// <summary>
        /// The partial model comes from its own namespace and has its own save, SavePartial.
        /// </summary>
        public Task<PartialInvoiceItemType> LoadPartialWriteable(int invoiceItemTypeID);
        public Task Save(InvoiceItemType invoiceItemType);
        public Task SavePartial(PartialInvoiceItemType partialInvoiceItemType);
        public Task Delete(int invoiceItemTypeID, DeleteInfo deleteInfo);
        #endregion
    }
}
