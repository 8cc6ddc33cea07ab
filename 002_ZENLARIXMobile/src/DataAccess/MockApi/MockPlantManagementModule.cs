/*
 * Serves fixed demo plant-management data in place of a live API, so screens that read plant state
 * or tank assignments have something to show. Two public static fields hold the data:
 * MockTankAssignments has one tank assignment, and DemoPlantState has one current run with its
 * output inventories, one load, three tanks and a precleaner load. LoadPlantState and
 * LoadTankAssignments read only these fields, so every instance of the class shares the same data.
 * Every other interface member throws NotImplementedException when called. No call order is
 * needed.
 */
using ZENLARIX.Api;
using ZENLARIX.Api.ClientModel;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Bulk;
using ZENLARIX.Models.Read.Inventories;
using ZENLARIX.Models.Read.Loads;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Models.Read.Runs;
using TankControl = ZENLARIX.Models.Read.Plants.TankControl;
using ManualInventory = ZENLARIX.Models.Write.Inventories.ManualInventory;
using PendingInventory = ZENLARIX.Models.Write.Inventories.PendingInventory;


namespace ZENLARIX.Mobile.DataAccess.MockApi;
/// <summary>
/// Implements IPlantManagementModule with no network access or persistence. Only the two load
/// methods near the top return data. Any create, update, delete or other lookup call throws, so a
/// screen that reaches one of them fails rather than showing empty results.
/// </summary>
public class MockPlantManagementModule : IPlantManagementModule
{
    /// <summary>
    /// Public, static and not readonly, so any code can replace or mutate this list, and all
    /// instances and callers see the change. The data is built once, when the class is first used.
    /// DateTime.Now is read at that moment, not each time the list is returned.
    /// </summary>
    public static IEnumerable<TankAssignment> MockTankAssignments = new List<TankAssignment>
    {
        new TankAssignment
        {
            // Tank ID 1 and LoadID 1 match tank 1 and load 1 in DemoPlantState, so a screen that
            // joins assignments to tanks or loads finds a matching record in both sets.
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
    /// Demo snapshot returned by LoadPlantState whatever plant ID is asked for. Each DateTime.Now
    /// in this initializer is read once, when the static field is initialised. The displayed start,
    /// delivery and location times are therefore fixed from first use and grow older as the app
    /// keeps running. The six output inventories at 2000 lbs each add up to 12000 lbs.
    /// BulkInventories is an empty list rather than null, so callers can enumerate it without a
    /// null check.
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
                PreferredRunProductTypeID = ProductType.Inshell,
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
                    // The weights agree: 80000 gross minus 15000 tare gives the 65000
                    // NetWeightLbs. RunID 12 points back to the run above, whose ID is 12.
                    // CropYear comes from the clock, so it follows the year in which the class was
                    // first loaded.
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
                    PreferredRunProductTypeID = ProductType.Inshell,
                    DeliveryCarrierName = "Demo Carrier",
                    DeliveryDriverName = "Demo Driver",
                    DeliveryTruckLicensePlate = "DEMO 123",
                    TrailerConfigurationTypeID = TrailerConfigurationType.SingleTrailerLoad,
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
                // product-in-tank, running and empty product states, and each one lists load 1.
                ID = 1,
                Description = "Tank 1",
                Top = TankControl.DoorState.Closed,
                PrecleanerFlow = TankControl.PrecleanerFlowState.None,
                Bottom = TankControl.DoorState.Closed,
                RunProductState = TankControl.ProductState.ProductInTank,
                PrecleanerProductState = TankControl.ProductState.ProductInTank,
                IsFutureTopDoorOpen = false,
                Product = new TankProduct
                {
                    GrowerName = "Demo Grower",
                    FieldName = "Demo Field",
                    VarietyDescription = "NONPAREIL",
                    FarmingTypeID = FarmingType.Conventional,
                    HandlerNames = ["Demo Handler"],
                    PreferredRunProductTypeIDs = [ProductType.Inshell],
                    LoadIDs = [1]
                }
            },
            new TankState
            {
                ID = 2,
                Description = "Tank 2",
                Top = TankControl.DoorState.Open,
                PrecleanerFlow = TankControl.PrecleanerFlowState.None,
                Bottom = TankControl.DoorState.Open,
                RunProductState = TankControl.ProductState.Running,
                PrecleanerProductState = TankControl.ProductState.TankEmpty,
                IsFutureTopDoorOpen = false,
                Product = new TankProduct
                {
                    GrowerName = "Demo Grower",
                    FieldName = "Demo Field",
                    VarietyDescription = "NONPAREIL",
                    FarmingTypeID = FarmingType.Conventional,
                    HandlerNames = ["Demo Handler"],
                    PreferredRunProductTypeIDs = [ProductType.Inshell],
                    LoadIDs = [1]
                }
            },
            new TankState
            {
                ID = 3,
                Description = "Tank 3",
                Top = TankControl.DoorState.Closed,
                PrecleanerFlow = TankControl.PrecleanerFlowState.None,
                Bottom = TankControl.DoorState.Closed,
                RunProductState = TankControl.ProductState.TankEmpty,
                PrecleanerProductState = TankControl.ProductState.TankEmpty,
                IsFutureTopDoorOpen = false,
                Product = new TankProduct
                {
                    GrowerName = "Demo Grower",
                    FieldName = "Demo Field",
                    VarietyDescription = "NONPAREIL",
                    FarmingTypeID = FarmingType.Conventional,
                    HandlerNames = ["Demo Handler"],
                    PreferredRunProductTypeIDs = [ProductType.Inshell],
                    LoadIDs = [1]
                }
            }
        ],
        PrecleanerLoad = new PrecleanerLoad
        {
            PrecleanerStartDTS = DateTime.Now,
        }
    };

    /// <summary>
    /// Ignores plantID and returns the shared DemoPlantState field through an already-completed
    /// task, so awaiting it never yields. Changes a caller makes to the returned state, or to the
    /// field, show up on the next call.
    /// </summary>
    public Task<PlantState> LoadPlantState(int plantID)
    {
        return Task.FromResult(DemoPlantState);
    }

    /// <summary>
    /// filters is optional. Only its LoadID is used for filtering, and any other filter values have
    /// no effect on the result.
    /// </summary>
    public Task<IEnumerable<TankAssignment>> LoadTankAssignments(TankAssignmentFilters filters = null)
    {
        // The null-conditional keeps a missing filters object from throwing. When filters is null,
        // or its LoadID is null, control falls through and the whole list is returned.
        if (filters?.LoadID != null)
        {
            // Where is deferred, so the sequence is evaluated each time it is enumerated, not
            // here. The lambda reads filters.LoadID at that later point, so a change to the filter
            // object before enumeration changes the result. With LoadID 1 the single assignment
            // comes back; with LoadID 2 the sequence is empty, not null.
            return Task.FromResult(MockTankAssignments.Where(f => f.LoadID == filters.LoadID));
        }

        // Returns the static sequence itself, so a caller that casts it back to a list and
        // modifies it changes what later calls return.
        return Task.FromResult(MockTankAssignments);
    }

    /// <summary>
    /// The method is not async, so the exception is thrown as soon as the method is called, before
    /// any Task exists. A caller that stores the call's result without awaiting gets the exception
    /// right away, at the call itself. The same holds for every throwing member below.
    /// </summary>
    public Task<LivePlantResult<int>> CreateTankAssignment(int plantID, int tankID, int loadID, int cropYear, bool isManualEntry)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> CancelTankAssignment(int plantID, int tankAssignmentID, int cropYear, RemoveLoadFromTankLoadPlacement loadPlacement)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> AssignTankAssignmentToRun(int plantID, int runID, int tankAssignmentID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task AssignTankAssignmentToRunHistoric(int runID, int tankAssignmentID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> RemoveTankAssignmentFromRun(int plantID, int runID, int tankAssignmentID, int cropYear, RemoveTankAssignmentFromRunLoadPlacement loadPlacement, bool openTankHasMultipleLoads = false)
    {
        throw new NotImplementedException();
    }

    public Task RemoveTankAssignmentFromRunHistoric(int plantID, int runID, int tankAssignmentID, int cropYear, RemoveTankAssignmentFromRunLoadPlacement loadPlacement)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> CompleteTankAssignment(int plantID, int runID, int tankAssignmentID, int cropYear, Guid currentTankAssignmentAuditID)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> ReopenTankAssignment(int plantID, int runID, int tankAssignmentID, int cropYear, Guid currentTankAssignmentAuditID)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> AddLoadToRun(int plantID, int runID, int cropYear, int loadID)
    {
        throw new NotImplementedException();
    }

    public Task AddLoadToRunHistoric(int plantID, int runID, int cropYear, int loadID)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> RemoveLoadFromRun(int plantID, int runID, int cropYear, int loadID)
    {
        throw new NotImplementedException();
    }

    public Task RemoveLoadFromRunHistoric(int plantID, int runID, int cropYear, int loadID)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// The precleaner start, stop, cancel and downtime calls throw even though DemoPlantState
    /// carries a PrecleanerLoad. That precleaner data can only be read through LoadPlantState and
    /// cannot be changed through this class.
    /// </summary>
    public Task<LivePlantResult> StartPrecleanerLoad(int plantID, int loadID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> StopPrecleanerLoad(int plantID)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> CancelPrecleanerLoad(int plantID)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> StartPrecleanerDowntime(int plantID, PlantDowntimeReasonInfo downtimeInfo)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> StopPrecleanerDowntime(int plantID, int plantDowntimeID)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> StartPlantDowntime(int plantID, PlantDowntimeReasonInfo downtimeInfo)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> StopPlantDowntime(int plantID, int plantDowntimeID)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// None of the run start, close, reopen or delete operations change DemoPlantState. The current
    /// run stays run 12 for as long as the process lives, unless something assigns to the static
    /// field.
    /// </summary>
    public Task<LivePlantResult<int>> StartCurrentRunFromTankAssignment(int plantID, int tankAssignmentID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult<int>> StartCurrentRunFromScheduledRun(int plantID, int scheduledRunID, int cropYear, int? tankAssignmentID = null)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> CloseCurrentRun(int plantID, int runID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult<int>> StartQueuedRunFromTankAssignment(int plantID, int tankAssignmentID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult<int>> StartQueuedRunFromScheduledRun(int plantID, int scheduledRunID, int cropYear, int? tankAssignmentID = null)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> ReopenRun(int plantID, int runID, int cropYear, RunStatus runStatus, int? tankAssignmentID = null, int? scheduledRunID = null)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> DeleteRun(int plantID, int runID, int tankAssignmentID, int cropYear, RemoveTankAssignmentFromRunLoadPlacement loadPlacement, bool openTankHasMultipleLoads = false)
    {
        throw new NotImplementedException();
    }

    public Task DeleteRunHistoric(int plantID, int runID, int tankAssignmentID, int cropYear, RemoveTankAssignmentFromRunLoadPlacement loadPlacement)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Throws even for ID 1, which MockTankAssignments holds. A single assignment can only be
    /// reached through LoadTankAssignments with a LoadID filter, or by reading the static list
    /// directly.
    /// </summary>
    public Task<TankAssignment> LoadTankAssignment(int tankAssignmentID)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<Load>> LoadMatchingLoadsForTankAssignment(int tankAssignmentID)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<Models.Read.Plants.Run>> LoadMatchingRunsForTankAssignment(int tankAssignmentID)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<TankAssignment>> LoadMatchingTanksForTankAssignment(int tankAssignmentID)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<TankAssignment>> LoadAdditionalTankAssignmentForLoad(int tankAssignmentID)
    {
        throw new NotImplementedException();
    }

    public Task<List<Load>> LoadMatchingLoadsForRun(int runID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<Models.Read.Plants.Run>> LoadMatchingRunsForScheduledRun(int scheduledRunID)
    {
        throw new NotImplementedException();
    }

    public Task DeleteTankAssignment(int tankAssignmentID, RemoveLoadFromTankLoadPlacement loadPlacement, DeleteInfo deleteInfo)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> AttachContractsToRun(int plantID, int runID, int cropYear, IEnumerable<int> contractIDs)
    {
        throw new NotImplementedException();
    }

    public Task AttachContractsToRunHistoric(int plantID, int runID, int cropYear, IEnumerable<int> contractIDs)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> RemoveContractFromRun(int plantID, int runID, int cropYear, int runContractLinkID)
    {
        throw new NotImplementedException();
    }

    public Task RemoveContractFromRunHistoric(int plantID, int runID, int cropYear, int runContractLinkID)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<Load>> LoadMatchingLoadsForPrecleanerLoad(int loadID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<Models.Read.Inventories.Inventory> LastGeneratedInventoryFromPlantOutput(int plantOutputID)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// The manual, generated, weight-cert and scale inventory operations all throw. The six
    /// OutputInventories in DemoPlantState can be read but cannot be added to or completed through
    /// this class.
    /// </summary>
    public Task<LivePlantResult<InventoryWeightCertResult>> ManuallyCreateOutputInventory(int siteID, int plantID, int runID, int cropYear, ManualInventory model)
    {
        throw new NotImplementedException();
    }

    public Task<InventoryWeightCertResult> ManuallyCreateOutputInventoryHistoric(int siteID, int plantID, int runID, int cropYear, ManualInventory model)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> GenerateOutputInventory(int plantID, int runID, PendingInventory model, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult<int>> UpdateInventoryWeightCert(int siteID, int plantID, int runID, int plantOutputID, int inventoryID, int cropYear, InventoryWeightCertData weightCertData)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> CompleteOutputInventory(int plantID, int runID, int inventoryID, decimal gross, decimal tare, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> AcceptScaleWeight(int plantID, int runID, int inventoryID, int cropYear, int pendingScaleDataID)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> RejectScaleWeight(int plantID, int runID, int inventoryID, int cropYear, int pendingScaleDataID)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> AttachLogiTagToInventory(int plantID, int runID, int inventoryID, int cropYear, int logiTagID)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> DeleteInventory(int plantID, int runID, int inventoryID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task DeleteInventoryHistoric(int plantID, int runID, int inventoryID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> SetInventoryCorrectionState(bool markForCorrection, int plantID, int inventoryID, int cropYear, string markedForCorrectionReason = null)
    {
        throw new NotImplementedException();
    }

    public Task SetInventoryCorrectionStateHistoric(bool markForCorrection, int inventoryID, int cropYear, string markedForCorrectionReason = null)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<DeletedTankAssignment>> LoadDeletedTankAssignments(int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<TankAssignmentAudit>> LoadTankAssignmentAudits(int tankAssignmentID)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// The bulk inventory calls throw, so BulkInventories in DemoPlantState stays the empty list it
    /// was created with.
    /// </summary>
    public Task<LivePlantResult<int?>> CreateBulkInventory(int plantID, Models.Write.Bulk.BulkInventory model)
    {
        throw new NotImplementedException();
    }

    public Task<int?> CreateBulkInventoryHistoric(int plantID, Models.Write.Bulk.BulkInventory model)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> FinishFillingBulkInventory(int plantID, int bulkInventoryID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> ResumeFillingBulkInventory(int plantID, int bulkInventoryID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> CancelBulkInventory(int plantID, int bulkInventoryID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task CancelBulkInventoryHistoric(int bulkInventoryID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> DeleteWeighedBulkInventory(int plantID, int bulkInventoryID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task DeleteWeighedBulkInventoryHistoric(int plantID, int bulkInventoryID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<RunStatus> LoadRunStatus(int runID, int cropYear)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Throws, so per-tank state is only available through the TankStates collection returned by
    /// LoadPlantState.
    /// </summary>
    public Task<TankState> LoadTankState(int plantID, int tankAssignmentID)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> CreateHashEntry(int plantID, Models.Write.Hash.HashEntry model)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> DeleteHashEntry(int plantID, int hashEntryID)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> CreateHashInventory(int plantID, int runID, Models.Write.Inventories.HashInventory model)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> CompleteHashInventory(int plantID, int runID, int inventoryID, int staticVarietyID)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> UpdateHashInventory(Models.Write.Inventories.Inventory model)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> DeleteHashInventory(int plantOutputID, int inventoryID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task DeleteHashInventoryHistoric(int inventoryID, int cropYear)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Throws like the other hash members, so no tare value is produced for the hash inventory
    /// operations.
    /// </summary>
    public Task<int> GenerateHashTare(decimal tare)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// The reporting and tag queries throw, so no reporting model is built from the demo
    /// assignments.
    /// </summary>
    public Task<IEnumerable<ZENLARIX.Reporting.Models.TankAssignmentModel>> LoadTankAssignmentsForReporting(TankAssignmentReportingFilters filters)
    {
        throw new NotImplementedException();
    }

    public Task<ZENLARIX.Reporting.Models.TankAssignmentTagModel> LoadTankAssignmentTag(int tankAssignmentID)
    {
        throw new NotImplementedException();
    }
}
