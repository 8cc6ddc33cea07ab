/*
 * Serves fixed inventory demo data from memory for the inventory module interface. A static
 * constructor builds three shared lists once. Load, LoadDetailSubset,
 * LoadHandlersAvailableInventoryDetails and LoadSingle hand these back without reading their
 * filters, IDs or crop year, and no other member returns data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.ActiveOverviews.DataModels;
using ZENLARIX.Models.Read.Inventories;
using ZENLARIX.Models.Write.Inventories;
using ZENLARIX.Reporting.Models;

namespace ZENLARIX.Mobile.DataAccess.MockApi
{
    public class MockInventoryModule : IInventoryModule
    {
        /// <summary>
        /// These three fields have no initializers and are filled by the static constructor. C#
        /// runs that constructor before any static member is first read or an instance is created,
        /// so the fields are set before the first load reads them.
        /// </summary>
        public static List<ZENLARIX.Models.Read.Inventories.Inventory> DemoInventories;

        public static List<HandlerInventoryAvailableForShipping> DemoHandlerInventoryAvailableForShipping;
        public static List<InventoryDetailSubset> DemoInventoryDetailSubsets;
        static MockInventoryModule()
        {
            // The inventory record and the detail subset share these weights, so both report the
            // same numbers. Net is written out by hand as gross minus tare: 1000 - 1 = 999.
            // Nothing recomputes it, so changing gross or tare means changing netWeight too.
            var grossWeight = 1000;
            var tareWeight = 1;
            var netWeight = 999;
            DemoInventories = new List<ZENLARIX.Models.Read.Inventories.Inventory>()
            {
                new ZENLARIX.Models.Read.Inventories.Inventory()
                {
                    // ProductionDTS and ShipmentLoadedDTS take DateTime.Now when the static
                    // constructor runs, so every load returns those same timestamps rather than
                    // the time of the call. DisplayID 00001 matches the detail subset's DisplayID,
                    // and the container type enum is cast to int to fit that property.
                    DisplayID = "00001",
                    GrossWeightLbs = grossWeight,
                    TareWeightLbs = tareWeight,
                    NetWeightLbs = netWeight,
                    ProductionDTS = DateTime.Now,
                    OutboundShipmentID = 1,
                    ShipmentLoadedDTS = DateTime.Now,
                    HandlerName = "Handler 1",
                    GrowerName = "Grower 1",
                    FieldName = "Field 1",
                    VarietyDescription = "NONPAREIL",
                    OriginalRunID = 1,
                    FarmingTypeID = FarmingType.Conventional,
                    ProductTypeID = ProductType.Kernel,
                    InventoryContainerTypeID = (int)InventoryContainerType.WoodBin,
                    HandlerBinID = "1234"
                }
            };

            DemoHandlerInventoryAvailableForShipping = new List<HandlerInventoryAvailableForShipping>()
            {
                new HandlerInventoryAvailableForShipping()
                {
                    // There are three entries with handler IDs 1, 2 and 3, all named Demo Handler
                    // and each holding 1000 of both inshell and meats. The handler name alone
                    // therefore does not tell them apart; only HandlerID does.
                    HandlerID = 1,
                    HandlerName = "Demo Handler",
                    InventoryInshellQuantity = 1000,
                    InventoryMeatsQuantity = 1000
                },
                new HandlerInventoryAvailableForShipping()
                {
                    HandlerID = 2,
                    HandlerName = "Demo Handler",
                    InventoryInshellQuantity = 1000,
                    InventoryMeatsQuantity = 1000
                },
                new HandlerInventoryAvailableForShipping()
                {
                    HandlerID = 3,
                    HandlerName = "Demo Handler",
                    InventoryInshellQuantity = 1000,
                    InventoryMeatsQuantity = 1000
                }
            };
            DemoInventoryDetailSubsets = new List<InventoryDetailSubset>()
            {
                new InventoryDetailSubset()
                {
                    // This single subset row mirrors the inventory record, with the same
                    // DisplayID, product type and weights.
                    OriginalRunPlantDescription = "Demo Plant",
                    ProductTypeID = ProductType.Kernel,
                    DisplayID = "00001",
                    GrowerName = "Grower Name",
                    GrossWeightLbs = grossWeight,
                    TareWeightLbs = tareWeight,
                    NetWeightLbs = netWeight
                },
            };
        }
        public Task<IEnumerable<ZENLARIX.Models.Read.Inventories.Inventory>> Load(InventoryFilters filters = null)
        {
            return Task.FromResult(DemoInventories.AsEnumerable());
        }
        public Task<BinTagModel> LoadBinTag(int inventoryID, int cropYear)
        {
            throw new NotImplementedException();
        }
        public Task<IEnumerable<InventoryDetailSubset>> LoadDetailSubset(InventoryFilters filters = null)
        {
            return Task.FromResult(DemoInventoryDetailSubsets.AsEnumerable());
        }
        public Task<IEnumerable<HandlerInventoryAvailableForShipping>> LoadHandlersAvailableInventoryDetails()
        {
            return Task.FromResult(DemoHandlerInventoryAvailableForShipping.AsEnumerable());
        }
        /// <summary>
        /// binID and cropYear are ignored. Every call returns the first entry of DemoInventories,
        /// the same object Load yields, so edits made through either one are seen by both.
        /// </summary>
        public Task<ZENLARIX.Models.Read.Inventories.Inventory> LoadSingle(int binID, int cropYear)
        {
            return Task.FromResult(DemoInventories[0]);
        }
        public Task<int> LoadUsedContainerCount(InventoryFilters filters = null)
        {
            throw new NotImplementedException();
        }
        public Task<ManualInventory> LoadWritable(int inventoryID, int cropYear)
        {
            throw new NotImplementedException();
        }
        public Task<ZENLARIX.Models.Write.Inventories.Inventory> LoadWriteable(int inventoryID, int cropYear)
        {
            throw new NotImplementedException();
        }
        public Task<ManualInventory> LoadManualWriteable(int inventoryID, int cropYear)
        {
            throw new NotImplementedException();
        }
        public Task<HashTagModel> LoadHashTag(int inventoryID, int cropYear)
        {
            throw new NotImplementedException();
        }
        public Task Save(ZENLARIX.Models.Write.Inventories.Inventory model)
        {
            throw new NotImplementedException();
        }
    }
}
