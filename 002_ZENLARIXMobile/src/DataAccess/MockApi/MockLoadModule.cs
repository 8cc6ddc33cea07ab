/*
 * Serves a fixed set of three demo loads through the load module interface, so screens that read
 * loads can run against in-memory data. Load hands back the whole static list and LoadSingle
 * always hands back its first entry; neither looks at its arguments. The list is static, so every
 * instance shares the same Load objects, and its timestamps and crop year are captured once, when
 * the type is first initialized. Every other member throws NotImplementedException.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Loads;
using ZENLARIX.Models.Write.Loads;
using ZENLARIX.Reporting.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Load = ZENLARIX.Models.Read.Loads.Load;
using LoadLocation = ZENLARIX.Models.Read.Loads.LoadLocation;

namespace ZENLARIX.Mobile.DataAccess.MockApi
{ 
    /// <summary>
    /// Implements ILoadModule with canned data. Only Load and LoadSingle return results; a caller
    /// that reaches any other member gets an exception instead of a faulted task, because each stub
    /// throws synchronously.
    /// </summary>
    public class MockLoadModule : ILoadModule
    {
        /// <summary>
        /// Shared by all instances and returned by reference, so a caller that edits a returned
        /// Load changes what later Load or LoadSingle calls return. Each DateTime.Now and
        /// DateTimeOffset.Now here is read separately during static initialization. The values
        /// therefore sit a few ticks apart and never advance afterwards. CropYear is the calendar
        /// year at that first use.
        /// </summary>
        private static List<Load> DemoLoads = new List<Load>()
        {
            new Load()
            {
                // Load 1 is the only fully populated record: identifier, preassigned location, GPS
                // point, site, and gross and tare weights. Its weights agree, 80000 gross minus
                // 15000 tare giving the 65000 net. Its preassigned area, row and column are 1/1/1,
                // the same as its current location.
                ID = 1,
                LoadIdentifier = "F1100243",
                AuditID = Guid.Empty,
                PreassignedLoadLocation = new LoadLocation()
                    {
                        AreaID = 1,
                        AreaRowID = 1,
                        AreaColumnID = 1
                    },
                GrowerName = "Demo Grower",
                FieldID = 1,
                FieldName = "Demo Field 1",
                CurrentLoadLocation = new LoadLocation()
                {
                    AreaDescription = "Demo Location",
                    InDTS= DateTime.Now,
                    AreaIsStockpile = true,
                    AreaID = 1,
                    AreaColumnID = 1,
                    AreaRowID = 1,
                    GPSLocation = new Models.Read.General.GPSLocation() { Latitude = 36.8473551, Longitude = -119.7983415 },
                },
                HandlerName = "Demo Handler",
                VarietyDescription = "Nonpareil",
                GrossWeightLbs = 80000,
                TareWeightLbs = 15000,
                NetWeightLbs = 65000,
                DeliveryDateTime = DateTimeOffset.Now,
                CropYear = DateTime.Now.Year,
                FarmingTypeID = FarmingType.Conventional,
                PreferredRunProductTypeID = ProductType.Kernel,
                DeliveryCarrierName = "Demo Carrier",
                DeliveryDriverName = "Demo Driver",
                DeliveryTruckLicensePlate = "DEMO 123",
                TrailerConfigurationTypeID = TrailerConfigurationType.SingleTrailerLoad,
                WeightCertNumber = "WTDEMO123",
                StaticVarietyID = 1,
                SiteID = 1,
                RunPlantDescription = "Plant 1",
                PrecleanerStartDTS = DateTime.Now,
                RunID = 12
            },
            new Load()
            {
                ID = 2,
                GrowerName = "Demo Grower",
                FieldID = 1,
                FieldName = "Demo Field 1",
                CurrentLoadLocation = new LoadLocation()
                {
                    AreaDescription = "Demo Location",
                    InDTS= DateTime.Now
                },
                HandlerName = "Demo Handler",
                VarietyDescription = "Nonpareil",
                NetWeightLbs = 65000,
                DeliveryDateTime = DateTimeOffset.Now,
                CropYear = DateTime.Now.Year,
                FarmingTypeID = FarmingType.Conventional,
                PreferredRunProductTypeID = ProductType.Kernel,
                DeliveryCarrierName = "Demo Carrier",
                DeliveryDriverName = "Demo Driver",
                DeliveryTruckLicensePlate = "DEMO 123",
                TrailerConfigurationTypeID = TrailerConfigurationType.SingleTrailerLoad,
                WeightCertNumber = "WTDEMO123",
                StaticVarietyID = 1,
                RunPlantDescription = "Plant 1",
                PrecleanerStartDTS = DateTime.Now,
                RunID = 12
            },new Load()
            {
                ID = 3,
                GrowerName = "Demo Grower",
                FieldID = 1,
                FieldName = "Demo Field 2",
                CurrentLoadLocation = new LoadLocation()
                {
                    AreaDescription = "Demo Location",
                    InDTS= DateTime.Now
                },
                HandlerName = "Demo Handler",
                VarietyDescription = "Monterey",
                NetWeightLbs = 65000,
                DeliveryDateTime = DateTimeOffset.Now,
                CropYear = DateTime.Now.Year,
                FarmingTypeID = FarmingType.Conventional,
                PreferredRunProductTypeID = ProductType.Kernel,
                DeliveryCarrierName = "Demo Carrier",
                DeliveryDriverName = "Demo Driver",
                DeliveryTruckLicensePlate = "DEMO 123",
                TrailerConfigurationTypeID = TrailerConfigurationType.SingleTrailerLoad,
                WeightCertNumber = "WTDEMO123",
                StaticVarietyID = 1,
                RunPlantDescription = "Plant 1",
                PrecleanerStartDTS = DateTime.Now,
                RunID = 12
            }
        };

        /// <summary>
        /// Ignores filters and options, which may both be null. Every call returns all three loads
        /// in list order, IDs 1, 2 and 3.
        /// </summary>
        public Task<IEnumerable<Load>> Load(LoadFilters filters = null, ApiQueryOptions options = null)
        {
            // AsEnumerable on a List returns the same list typed as IEnumerable, not a copy, so
            // the shared objects reach the caller directly.
            return Task.FromResult(DemoLoads.AsEnumerable());
        }

        /// <summary>
        /// This member and every member below it except LoadSingle throw NotImplementedException.
        /// Code paths that transfer, create, update, move or delete loads cannot run against this
        /// module.
        /// </summary>
        public Task<IEnumerable<Load>> LoadAvailableForSiteTransfer(int siteID)
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<IncompleteLoad>> LoadIncompleteLoads(LoadFilters filters = null)
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<Load>> LoadsWithIncompleteStockpileLocations(LoadFilters filters = null)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Ignores both arguments and always returns the first demo load. For example,
        /// LoadSingle(3, 2024) still yields the load with ID 1. Only that record carries a
        /// LoadIdentifier and weight certificate data, so detail screens show the fully populated
        /// record.
        /// </summary>
        public Task<Load> LoadSingle(int loadID, int cropYear)
        {
            // Index 0 is always present because the static list is built with three entries and
            // nothing in this class removes any.
            return Task.FromResult(DemoLoads[0]);

        }

        public Task<PrecleanerLoad> LoadSinglePrecleanerLoad(int loadID, int cropYear)
        {
            throw new NotImplementedException();
        }

        public Task<SplitLoadWeights> LoadForSplitLoadWeightEdit(int loadID, int cropYear)
        {
            throw new NotImplementedException();
        }

        public Task<LoadWeightData> LoadWeightWriteable(int loadID, int cropYear)
        {
            throw new NotImplementedException();
        }

        public Task<LoadDataWrapper> LoadWriteableWrapper(int loadID, int cropYear)
        {
            throw new NotImplementedException();
        }

        public Task<ZENLARIX.Models.Write.Loads.Load> LoadWriteableFromPending(int pendingLoadID)
        {
            throw new NotImplementedException();
        }

        public Task<int> Create(ZENLARIX.Models.Write.Loads.Load load, ZENLARIX.Models.Write.Loads.LoadLocation loadLocation = null, int? weightCertID = null)
        {
            throw new NotImplementedException();
        }

        public Task<SplitLoadResult> CreateSplitLoads(ZENLARIX.Models.Write.Loads.Load frontTrailerLoad, ZENLARIX.Models.Write.Loads.Load rearTrailerLoad, ZENLARIX.Models.Write.Loads.LoadLocation frontTrailerloadLocation = null, ZENLARIX.Models.Write.Loads.LoadLocation rearTrailerloadLocation = null, int? frontTrailerWeightCertID = null, int? rearTrailerWeightCertID = null)
        {
            throw new NotImplementedException();
        }

        public Task UpdateOutboundTare(LoadWeightData load)
        {
            throw new NotImplementedException();
        }

        public Task UpdateSplitLoadWeights(LoadWeightData frontTrailerLoad, LoadWeightData rearTrailerLoad)
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<LoadRemovalFromTankPlacementOption>> RemovalFromTankDefaultPlacementOptions(int tankAssignmentID)
        {
            throw new NotImplementedException();
        }

        public Task UpdateFieldTicketMedia(int loadID, Guid mediaID)
        {
            throw new NotImplementedException();
        }

        public Task UpdatePrecleanerLoadTimes(int loadID, int cropYear, DateTimeOffset startDate, DateTimeOffset? endDate)
        {
            throw new NotImplementedException();
        }

        public Task<int?> Update(LoadDataWrapper load, LoadWeightCertData regeneratingWeightCertData)
        {
            throw new NotImplementedException();
        }

        public Task UpdateDirtWeight(DirtWeight model)
        {
            throw new NotImplementedException();
        }

        public Task DeleteDirtWeight(int loadID, int cropYear, DeleteInfo deleteInfo)
        {
            throw new NotImplementedException();
        }

        public Task Delete(int loadID, int cropYear, DeleteInfo deleteInfo)
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<string>> LoadUsedFieldTicketNumbers(int cropYear)
        {
            throw new NotImplementedException();
        }

        public Task<bool> HasEndOfLotBeenReceived(int growerID, int fieldID, int staticVarietyID, int cropYear)
        {
            throw new NotImplementedException();
        }

        public Task<LoadTagModel> LoadLoadTag(int loadID, int cropYear)
        {
            throw new NotImplementedException();
        }

        public Task<DeliveryReceiptModel> LoadDeliveryReceipt(int loadID, int cropYear)
        {
            throw new NotImplementedException();
        }

        public Task Move(int loadID, int cropYear, ZENLARIX.Models.Write.Loads.LoadLocation loadLocation, int? frontTrailerID = null, int? rearTrailerID = null)
        {
            throw new NotImplementedException();
        }

        public Task MoveBulkToPlant(int areaID, int areaRowID, int areaColumnID, int plantAreaID, List<int> loadIDs)
        {
            throw new NotImplementedException();
        }

        public Task ConfirmLoadLocation(int loadID, int cropYear, int currentLoadLocationID, int preassignedLoadLocationID)
        {
            throw new NotImplementedException();
        }

        public Task<bool> PendingLoadFieldTicketNumberConflict(string loadIdentifier, int cropYear, int? originDispatchID = null, int? originPreEntryID = null)
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<LoadLocation>> LoadLocationHistory(int loadID, int cropYear)
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<LoadMovementRecord>> LoadMovementHistory(int loadID, int cropYear)
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<LoadMovementAuditRecord>> LoadMovementAuditHistory(int loadID, int cropYear)
        {
            throw new NotImplementedException();
        }
    }
}
