/*
 * Answers the bin-to-bulk part of the inventory-process module interface from memory. It offers a
 * shared list of inventory available for bin-to-bulk, a fixed process design, and a creation call
 * that reports process ID 1 every time. None of these read their arguments, and no other member
 * returns data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.InventoryProcess;
using ZENLARIX.Models.Write.InventoryProcess;

namespace ZENLARIX.Mobile.DataAccess.MockApi
{
    public class MockInventoryProcessModule : IInventoryProcessModule
    {
        /// <summary>
        /// This public static list holds one bin, whose grower ID 1 and field ID 1 line up with the
        /// demo grower and field, so lookups across modules can match. Net weight is written by
        /// hand as gross minus tare, 1000 - 1 = 999, and is not recomputed if either changes.
        /// </summary>
        public static List<InventoryForBinToBulk> DemoInventoryForBinToBulk = new List<InventoryForBinToBulk>()
        {
            new InventoryForBinToBulk()
            {
                ID = 1,
                GrowerID = 1,
                GrowerInformationID = 1,
                GrowerName = "Grower 1",
                FieldID = 1,
                FieldName = "Field 1",
                StaticVarietyID = 1,
                VarietyDescription = "NONPAREIL",
                ProductTypeID = ProductType.Kernel,
                FarmingTypeID = FarmingType.Conventional,
                OriginalRunID = 1,
                ContractID = 1,
                GrossWeightLbs = 1000,
                TareWeightLbs = 1,
                NetWeightLbs = 999,
                HandlerBinID = "ABC123",
                ContractNumber = "12345",
                DisplayID = "05135"
            }
        };
        /// <summary>
        /// The model is neither read nor stored. Every call builds a new result carrying
        /// InventoryProcessID 1, so two creations in a row report the same ID, and the
        /// available-inventory list is left unchanged.
        /// </summary>
        public Task<BinToBulkProcessCreationResult> CreateBinToBulkProcess(BinToBulkProcess model)
        {
            return Task.FromResult(new BinToBulkProcessCreationResult()
            {
                InventoryProcessID = 1,
            });
        }
        /// <summary>
        /// A new design object is built on each call with ID 1 and DefaultAreaID 1; no other
        /// properties are set here.
        /// </summary>
        public Task<ZENLARIX.Models.Read.InventoryProcess.InventoryProcessDesign> LoadBinToBulkInventoryProcessDesign()
        {
            return Task.FromResult(new ZENLARIX.Models.Read.InventoryProcess.InventoryProcessDesign()
            {
                ID = 1,
                DefaultAreaID = 1
            });
        }
        public Task<BinToBulkInventoryProcessDesign> LoadBinToBulkInventoryProcessDesignForEdit(int inventoryProcessDesignID)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// filters is ignored, including null, and the shared list itself comes back as
        /// IEnumerable, not a copy.
        /// </summary>
        public Task<IEnumerable<InventoryForBinToBulk>> LoadInventoryAvailableForBinToBulk(InventoryFilters filters)
        {
            return Task.FromResult(DemoInventoryForBinToBulk.AsEnumerable());
        }
        public Task<ZENLARIX.Models.Write.InventoryProcess.InventoryProcessDesign> LoadInventoryProcessDesignForEdit(int inventoryProcessDesignID)
        {
            throw new NotImplementedException();
        }
        public Task<IEnumerable<ZENLARIX.Models.Read.InventoryProcess.InventoryProcessDesign>> LoadInventoryProcessDesigns(InventoryProcessDesignFilters filters, RetiredStatus retiredStatus = RetiredStatus.Active)
        {
            throw new NotImplementedException();
        }
        public Task<IEnumerable<InventoryProcessType>> LoadInventoryProcessTypes(InventoryProcessTypeFilters filters, RetiredStatus retiredStatus = RetiredStatus.Active)
        {
            throw new NotImplementedException();
        }
        public Task Retire(int inventoryProcessDesignID)
        {
            throw new NotImplementedException();
        }
        public Task<int> SaveBinToBulkProcessDesign(BinToBulkInventoryProcessDesign model)
        {
            throw new NotImplementedException();
        }
        public Task UndoBinToBulk(int plantID, int runID, int bulkInventoryID, int cropYear)
        {
            throw new NotImplementedException();
        }
        public Task Unretire(int inventoryProcessDesignID)
        {
            throw new NotImplementedException();
        }
    }
}
