/*
 * Declares bulk calls: reading one or many, loading an editable copy, saving a new bulk, its gross
 * weigh-out or a modification, deleting, listing inventories and loading a tag model.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Bulk;
using ZENLARIX.Models.Write.Bulk;
using ZENLARIX.Reporting.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IBulkModule : IApiAgreement
    {
        Task<Models.Read.Bulk.Bulk> LoadSingle(int id);
        Task<Models.Write.Bulk.Bulk> LoadWriteable(int id);
        Task<IEnumerable<Models.Read.Bulk.Bulk>> Load(BulkFilters filters = null);

        /// <summary>
        /// Only SaveBulk returns an int among the save calls here; the gross and modify saves
        /// return nothing.
        /// </summary>
        Task<int> SaveBulk(Models.Write.Bulk.Bulk model);
        Task SaveBulkGross(BulkWeighOut model);
        Task SaveModifiedBulk(ModifyBulk model);
        /// <summary>
        /// Deletion takes a DeleteInfo alongside the bulk ID.
        /// </summary>
        Task Delete(int id, DeleteInfo deleteInfo);

        Task<IEnumerable<Models.Read.Bulk.BulkInventory>> LoadBulkInventories(int bulkID);


        /// <summary>
        /// Returns a BulkTagModel from the reporting models namespace.
        /// </summary>
        Task<BulkTagModel> LoadBulkTag(int bulkID);
    }

}
