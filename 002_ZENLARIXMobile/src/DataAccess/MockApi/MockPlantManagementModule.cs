using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Bulk;
using ZENLARIX.Models.Read.Inventories;
using ZENLARIX.Models.Read.Loads;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Models.Read.Runs;


namespace ZENLARIX.Mobile.DataAccess.MockApi;
public class MockPlantManagementModule : IPlantManagementModule
{
    /// <summary>
    /// Static initializers run once per process, so every DateTime.Now in this class is stamped
    /// when the type first loads, not when data is requested.
    /// </summary>
    public static IEnumerable<TankAssignment> MockTankAssignments = new List<TankAssignment>
    {
        new TankAssignment
        {
            // LoadID 1 and Tank ID 1 point to the demo load and "Tank 1" in DemoPlantState, so
            // filtering by load 1 returns this entry.
            ID = 1,
            LoadID = 1,
            LoadingStartDTS = DateTime.Now,
            Tank = new Tank
            {
                ID = 1,
                Description = "Tank 1"
            }
        }
    };

    /// <summary>
    /// Net weight is gross minus tare: 80000 - 15000 = 65000 lbs. The six output inventories sum to
    /// 6 × 2000 = 12000 lbs.
    /// </summary>
    public static PlantState DemoPlantState = new()
    {
        CurrentRunState = new RunState
        {
            Run = new RunDetail
            {
                ID = 12,
                GrowerName = "Demo Grower",
                FieldName = "Demo Field",
                VarietyDescription = "NONPAREIL",
                PreferredRunProductTypeID = ProductType.Whole,
                DefaultHandlerName = "Demo Handler",
                Turnout = 24.2m
            },
            OutputInventories =
            [
                new Inventory { NetWeightLbs = 2000 },
                new Inventory { NetWeightLbs = 2000 },
                new Inventory { NetWeightLbs = 2000 },
                new Inventory { NetWeightLbs = 2000 },
                new Inventory { NetWeightLbs = 2000 },
                new Inventory { NetWeightLbs = 2000 }
            ],
            BulkInventories = new List<BulkInventory>(),
            Loads = new List<Load>
            {
                new Load
                {
                    // ID 1 is the value that LoadIDs and the tank assignment refer to, and RunID
                    // 12 matches the current run's ID. Change them together.
                    ID = 1,
                    LoadIdentifier = "F1100243",
                    GrowerName = "Demo Grower",
                    FieldID = 1,
                    FieldName = "Demo Field 1",
                    VarietyDescription = "Nonpareil",
                    GrossWeightLbs = 80000,
                    TareWeightLbs = 15000,
                    NetWeightLbs = 65000,
                    DeliveryDateTime = DateTime.Now,
                    CropYear = DateTime.Now.Year,
                    FarmingTypeID = FarmingType.Conventional,
                    PreferredRunProductTypeID = ProductType.Whole,
                    DeliveryCarrierName = "Demo Carrier",
                    DeliveryDriverName = "Demo Driver",
                    DeliveryTruckLicensePlate = "DEMO 123",
                    TrailerConfigurationTypeID = TrailerConfigurationType.SingleTaper,
                    WeightCertNumber = "WTDEMO123",
                    StaticVarietyID = 1,
                    CurrentLoadLocation = new LoadLocation
                    {
                        AreaDescription = "Demo Location",
                        InDTS = DateTime.Now
                    },
                    RunPlantDescription = "Plant 1",
                    PrecleanerStartDTS = DateTime.Now,
                    RunID = 12
                }
            }
        },
        TankStates =
            [
            new TankState
            {
                // Tank IDs 1 to 3 must stay distinct. Between them the three tanks cover the
                // Queued, Active and Off product states, and each one lists load 1.
                ID = 1,
                Description = "Tank 1",
                Top = TankControl.DoorState.Closing,
                PrecleanerFlow = TankControl.PrecleanerFlowState.Off,
                Bottom = TankControl.DoorState.Closing,
                RunProductState = TankControl.ProductState.Queued,
                PrecleanerProductState = TankControl.ProductState.Queued,
                IsFutureTopDoorOpen = false,
                Product = new TankProduct
                {
                    GrowerName = "Demo Grower",
                    FieldName = "Demo Field",
                    VarietyDescription = "NONPAREIL",
                    FarmingTypeID = FarmingType.Conventional,
                    HandlerNames = ["Demo Handler"],
                    PreferredRunProductTypeIDs = [ProductType.Whole],
                    LoadIDs = [1]
                }
            },
            new TankState
            {
                ID = 2,
                Description = "Tank 2",
                Top = TankControl.DoorState.Open,
                PrecleanerFlow = TankControl.PrecleanerFlowState.Off,
                Bottom = TankControl.DoorState.Open,
                RunProductState = TankControl.ProductState.Active,
                PrecleanerProductState = TankControl.ProductState.Inactive,
                IsFutureTopDoorOpen = false,
                Product = new TankProduct
                {
                    GrowerName = "Demo Grower",
                    FieldName = "Demo Field",
                    VarietyDescription = "NONPAREIL",
                    FarmingTypeID = FarmingType.Conventional,
                    HandlerNames = ["Demo Handler"],
                    PreferredRunProductTypeIDs = [ProductType.Whole],
                    LoadIDs = [1]
                }
            },
            new TankState
            {
                ID = 3,
                Description = "Tank 3",
                Top = TankControl.DoorState.Closed,
                PrecleanerFlow = TankControl.PrecleanerFlowState.Off,
                Bottom = TankControl.DoorState.Closed,
                RunProductState = TankControl.ProductState.Off,
                PrecleanerProductState = TankControl.ProductState.Off,
                IsFutureTopDoorOpen = false,
                Product = new TankProduct
                {
                    GrowerName = "Demo Grower",
                    FieldName = "Demo Field",
                    VarietyDescription = "NONPAREIL",
                    FarmingTypeID = FarmingType.Conventional,
                    HandlerNames = ["Demo Handler"],
                    PreferredRunProductTypeIDs = [ProductType.Whole],
                    LoadIDs = [1]
                }
            }
        ],
        PrecleanerLoad = new PrecleanerLoad
        {
            PrecleanerStartDTS = DateTime.Now,
        }
    };

    public Task<PlantState> LoadPlantState(int plantID)
    {
        // Every call returns the same static instance and ignores plantID, so changes a caller
        // makes to it persist across calls and screens.
        return Task.FromResult(DemoPlantState);
    }

    public Task<IEnumerable<TankAssignment>> LoadTankAssignments(TankAssignmentFilters filters = null)
    {
        // A null filters object, or filters with no LoadID, returns every assignment unfiltered.
        if (filters?.LoadID != null)
        {
            // Where is lazy, so the filter runs each time the result is enumerated, against
            // whatever the static list holds at that moment.
            return Task.FromResult(MockTankAssignments.Where(f => f.LoadID == filters.LoadID));
        }

        return Task.FromResult(MockTankAssignments);
    }
}
