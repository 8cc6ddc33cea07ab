/*
 * Declares inventory process operations. Shared reads return process types and designs and can
 * retire designs. A bin-to-bulk flow loads its design, lists eligible inventory, creates a process
 * and undoes one, and design saves use the bin-to-bulk Write model and return an int.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Read.ActiveOverviews.DataModels;
using ZENLARIX.Models.Read.InventoryProcess;
using System.Collections.Generic;
using System.Threading.Tasks;
using WriteBinToBulkInventoryProcessDesign = ZENLARIX.Models.Write.InventoryProcess.BinToBulkInventoryProcessDesign;
using WriteBinToBulkProcess = ZENLARIX.Models.Write.InventoryProcess.BinToBulkProcess;
using WriteInventoryProcessDesign = ZENLARIX.Models.Write.InventoryProcess.InventoryProcessDesign;

namespace ZENLARIX.Api
{
    public interface IInventoryProcessModule : IApiAgreement
    {
        #region Get

        #region Shared!

        /// <summary>
        /// Filters have no default here, and the retired status defaults to Active.
        /// </summary>
        public Task<IEnumerable<InventoryProcessType>> LoadInventoryProcessTypes(InventoryProcessTypeFilters filters, RetiredStatus retiredStatus = RetiredStatus.Active);
        public Task<IEnumerable<InventoryProcessDesign>> LoadInventoryProcessDesigns(InventoryProcessDesignFilters filters, RetiredStatus retiredStatus = ZENLARIX.Models.RetiredStatus.Active);
        /// <summary>
        /// Returns the general Write design, whereas SaveBinToBulkProcessDesign takes the
        /// bin-to-bulk design from LoadBinToBulkInventoryProcessDesignForEdit.
        /// </summary>
        public Task<WriteInventoryProcessDesign> LoadInventoryProcessDesignForEdit(int inventoryProcessDesignID);

        /// <summary>
        /// Sits among the shared members but only accepts the bin-to-bulk design.
        /// </summary>
        public Task<int> SaveBinToBulkProcessDesign(WriteBinToBulkInventoryProcessDesign model);
        public Task Retire(int inventoryProcessDesignID);
        public Task Unretire(int inventoryProcessDesignID);
        #endregion

        #region BinToBulk
        public Task<InventoryProcessDesign> LoadBinToBulkInventoryProcessDesign();
        public Task<WriteBinToBulkInventoryProcessDesign> LoadBinToBulkInventoryProcessDesignForEdit(int inventoryProcessDesignID);

        public Task<IEnumerable<InventoryForBinToBulk>> LoadInventoryAvailableForBinToBulk(InventoryFilters filters);

        public Task<BinToBulkProcessCreationResult> CreateBinToBulkProcess(WriteBinToBulkProcess model);

        /// <summary>
        /// The undo takes plant, run, bulk inventory and crop year IDs rather than a process ID.
        /// </summary>
        public Task UndoBinToBulk(int plantID, int runID, int bulkInventoryID, int cropYear);
        #endregion
        #endregion

    }
}
