/*
 * Declares asynchronous inventory reads and a single save. The editable, single and tag lookups
 * take an inventory or bin ID together with a crop year. Aliases tell the Read inventory apart
 * from the Write and manual Write models.
 */
using ZENLARIX.Models.Read.ActiveOverviews.DataModels;
using ZENLARIX.Models.Read.Inventories;
using ZENLARIX.Reporting.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
using WriteInventory = ZENLARIX.Models.Write.Inventories.Inventory;
using WriteManualInventory = ZENLARIX.Models.Write.Inventories.ManualInventory;
using Inventory = ZENLARIX.Models.Read.Inventories.Inventory;

namespace ZENLARIX.Api
{
    public interface IInventoryModule : IApiAgreement 
    {
        #region Get
        public Task<IEnumerable<Inventory>> Load(InventoryFilters filters = null);
        public Task<WriteInventory> LoadWriteable(int inventoryID, int cropYear);
        /// <summary>
        /// Returns the manual Write model, but Save here accepts only the regular WriteInventory.
        /// </summary>
        public Task<WriteManualInventory> LoadManualWriteable(int inventoryID, int cropYear);
        public Task<IEnumerable<InventoryDetailSubset>> LoadDetailSubset(InventoryFilters filters = null);
        /// <summary>
        /// Returns a count rather than records, using the same optional filters that Load takes.
        /// </summary>
        public Task<int> LoadUsedContainerCount(InventoryFilters filters = null);
        public Task<IEnumerable<HandlerInventoryAvailableForShipping>> LoadHandlersAvailableInventoryDetails();
        /// <summary>
        /// Keyed by a bin ID and a crop year, and it returns the Read Inventory.
        /// </summary>
        public Task<Inventory> LoadSingle(int binID, int cropYear);
        public Task<BinTagModel> LoadBinTag(int inventoryID, int cropYear);
        public Task<HashTagModel> LoadHashTag(int inventoryID, int cropYear);
        #endregion

        #region Save
        public Task Save(WriteInventory model);

        #endregion
    }
}
