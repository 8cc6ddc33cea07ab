/*
 * Declares the asynchronous contract for live plant operations: tank assignments, runs, loads,
 * precleaner work, downtime, contracts, output, bulk and hash inventory, and tank, run and plant
 * state. Most live actions take a plant ID and return a LivePlantResult, or LivePlantResult<T>
 * when a value comes back. Many have a Historic counterpart that returns a plain Task or the bare
 * value instead. Some counterparts drop the plant ID or an optional flag, so the two signatures
 * cannot be swapped blindly. Run, inventory and tank assignment calls usually carry a crop year
 * beside their IDs.
 */
using ZENLARIX.Api.ClientModel;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Inventories;
using ZENLARIX.Models.Read.Loads;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Models.Write.Inventories;
using ZENLARIX.Models.Write.Plants;
using Microsoft.AspNetCore.Http;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IPlantManagementModule : IApiAgreement
    {
        #region Plant State
        Task<PlantState> LoadPlantState(int plantID);
        #endregion

        #region Tank Assignments

        /// <summary>
        /// Returns LivePlantResult&lt;int&gt;, the only tank assignment call here that wraps a
        /// value. The bool records whether the entry was manual.
        /// </summary>
        Task<LivePlantResult<int>> CreateTankAssignment(int plantID, int tankID, int loadID, int cropYear, bool isManualEntry);

        /// <summary>
        /// Takes a RemoveLoadFromTankLoadPlacement, the same enum type that DeleteTankAssignment
        /// uses. Run removal takes RemoveTankAssignmentFromRunLoadPlacement instead.
        /// </summary>
        Task<LivePlantResult> CancelTankAssignment(int plantID, int tankAssignmentID, int cropYear, RemoveLoadFromTankLoadPlacement loadPlacement);

        Task<LivePlantResult> AssignTankAssignmentToRun(int plantID, int runID, int tankAssignmentID, int cropYear);

        /// <summary>
        /// The Historic form drops the plant ID and returns a plain Task.
        /// </summary>
        Task AssignTankAssignmentToRunHistoric(int runID, int tankAssignmentID, int cropYear);

        /// <summary>
        /// The flag defaults to false. The Historic form below keeps the plant ID but has no such
        /// flag.
        /// </summary>
        Task<LivePlantResult> RemoveTankAssignmentFromRun(int plantID, int runID, int tankAssignmentID, int cropYear, RemoveTankAssignmentFromRunLoadPlacement loadPlacement, bool openTankHasMultipleLoads = false);

        Task RemoveTankAssignmentFromRunHistoric(int plantID, int runID, int tankAssignmentID, int cropYear, RemoveTankAssignmentFromRunLoadPlacement loadPlacement);

        /// <summary>
        /// Completing and reopening share one signature, including a Guid audit ID.
        /// TankAssignmentAudit records are read through LoadTankAssignmentAudits.
        /// </summary>
        Task<LivePlantResult> CompleteTankAssignment(int plantID, int runID, int tankAssignmentID, int cropYear, Guid currentTankAssignmentAuditID);

        Task<LivePlantResult> ReopenTankAssignment(int plantID, int runID, int tankAssignmentID, int cropYear, Guid currentTankAssignmentAuditID);
        #endregion

        #region Loads

        Task<LivePlantResult> AddLoadToRun(int plantID, int runID, int cropYear, int loadID);

        /// <summary>
        /// Keeps the same arguments as the live call but returns a plain Task rather than a
        /// LivePlantResult.
        /// </summary>
        Task AddLoadToRunHistoric(int plantID, int runID, int cropYear, int loadID);

        Task<LivePlantResult> RemoveLoadFromRun(int plantID, int runID, int cropYear, int loadID);

        Task RemoveLoadFromRunHistoric(int plantID, int runID, int cropYear, int loadID);

        /// <summary>
        /// Only the start call takes a load ID and crop year; stop and cancel take only the plant
        /// ID.
        /// </summary>
        Task<LivePlantResult> StartPrecleanerLoad(int plantID, int loadID, int cropYear);

        Task<LivePlantResult> StopPrecleanerLoad(int plantID);

        Task<LivePlantResult> CancelPrecleanerLoad(int plantID);
        #endregion

        #region Downtime

        /// <summary>
        /// Precleaner downtime and plant downtime follow the same pattern. Start takes
        /// PlantDowntimeReasonInfo; stop takes the downtime ID.
        /// </summary>
        Task<LivePlantResult> StartPrecleanerDowntime(int plantID, PlantDowntimeReasonInfo downtimeInfo);

        Task<LivePlantResult> StopPrecleanerDowntime(int plantID, int plantDowntimeID);

        Task<LivePlantResult> StartPlantDowntime(int plantID, PlantDowntimeReasonInfo downtimeInfo);

        Task<LivePlantResult> StopPlantDowntime(int plantID, int plantDowntimeID);
        #endregion

        #region Current Run

        /// <summary>
        /// A current run can start from a tank assignment or from a scheduled run. In the scheduled
        /// form the tank assignment ID is optional and defaults to null. Both return the resulting
        /// int in a LivePlantResult&lt;int&gt;.
        /// </summary>
        Task<LivePlantResult<int>> StartCurrentRunFromTankAssignment(int plantID, int tankAssignmentID, int cropYear);

        Task<LivePlantResult<int>> StartCurrentRunFromScheduledRun(int plantID, int scheduledRunID, int cropYear, int? tankAssignmentID = null);

        Task<LivePlantResult> CloseCurrentRun(int plantID, int runID, int cropYear);
        #endregion

        #region Queued Run

        /// <summary>
        /// The queued-run starters mirror the current-run starters argument for argument.
        /// </summary>
        Task<LivePlantResult<int>> StartQueuedRunFromTankAssignment(int plantID, int tankAssignmentID, int cropYear);

        Task<LivePlantResult<int>> StartQueuedRunFromScheduledRun(int plantID, int scheduledRunID, int cropYear, int? tankAssignmentID = null);
        #endregion

        #region Runs

        /// <summary>
        /// Takes the RunStatus to reopen into. The tank assignment and scheduled run IDs are
        /// optional and default to null.
        /// </summary>
        Task<LivePlantResult> ReopenRun(int plantID, int runID, int cropYear, RunStatus runStatus, int? tankAssignmentID = null
             , int? scheduledRunID = null);

        /// <summary>
        /// Requires a tank assignment ID and load placement besides the run ID. The Historic form
        /// omits the multiple-loads flag.
        /// </summary>
        Task<LivePlantResult> DeleteRun(int plantID, int runID, int tankAssignmentID, int cropYear, RemoveTankAssignmentFromRunLoadPlacement loadPlacement, bool openTankHasMultipleLoads = false);

        Task DeleteRunHistoric(int plantID, int runID, int tankAssignmentID, int cropYear, RemoveTankAssignmentFromRunLoadPlacement loadPlacement);
        #endregion

        #region Tank Assignment Screen
        Task<IEnumerable<TankAssignment>> LoadTankAssignments(TankAssignmentFilters filters = null);

        Task<TankAssignment> LoadTankAssignment(int tankAssignmentID);

        /// <summary>
        /// The matching loads, runs and tanks queries key on a tank assignment ID alone, with no
        /// crop year.
        /// </summary>
        Task<IEnumerable<Load>> LoadMatchingLoadsForTankAssignment(int tankAssignmentID);

        Task<IEnumerable<Models.Read.Plants.Run>> LoadMatchingRunsForTankAssignment(int tankAssignmentID);

        Task<IEnumerable<TankAssignment>> LoadMatchingTanksForTankAssignment(int tankAssignmentID);
        Task<IEnumerable<TankAssignment>> LoadAdditionalTankAssignmentForLoad(int tankAssignmentID);

        /// <summary>
        /// Returns a concrete List rather than an IEnumerable and, unlike its neighbours, takes a
        /// run ID and crop year.
        /// </summary>
        Task<List<Load>> LoadMatchingLoadsForRun(int runID, int cropYear);

        Task<IEnumerable<Models.Read.Plants.Run>> LoadMatchingRunsForScheduledRun(int scheduledRunID);

        /// <summary>
        /// Takes both a load placement and DeleteInfo.
        /// </summary>
        Task DeleteTankAssignment(int tankAssignmentID, RemoveLoadFromTankLoadPlacement loadPlacement, DeleteInfo deleteInfo);
        #endregion

        #region Contracts

        /// <summary>
        /// Attaching takes a collection of contract IDs, while removal takes one run-contract link
        /// ID rather than a contract ID.
        /// </summary>
        Task<LivePlantResult> AttachContractsToRun(int plantID, int runID, int cropYear, IEnumerable<int> contractIDs);

        Task AttachContractsToRunHistoric(int plantID, int runID, int cropYear, IEnumerable<int> contractIDs);

        Task<LivePlantResult> RemoveContractFromRun(int plantID, int runID, int cropYear, int runContractLinkID);

        Task RemoveContractFromRunHistoric(int plantID, int runID, int cropYear, int runContractLinkID);
        #endregion

        /// <summary>
        /// Declared outside every region, beside the contracts block.
        /// </summary>
        Task<IEnumerable<Load>> LoadMatchingLoadsForPrecleanerLoad(int loadID, int cropYear);        

        #region Inventory/Weight Certs

        Task<Models.Read.Inventories.Inventory> LastGeneratedInventoryFromPlantOutput(int plantOutputID);

        /// <summary>
        /// Returns LivePlantResult&lt;InventoryWeightCertResult&gt;; the Historic form returns the
        /// bare InventoryWeightCertResult. Both also take a site ID.
        /// </summary>
        Task<LivePlantResult<InventoryWeightCertResult>> ManuallyCreateOutputInventory(int siteID, int plantID, int runID, int cropYear, ManualInventory model);

        Task<InventoryWeightCertResult> ManuallyCreateOutputInventoryHistoric(int siteID, int plantID, int runID, int cropYear, ManualInventory model);

        /// <summary>
        /// Takes a PendingInventory model, with the crop year placed after the model.
        /// </summary>
        Task<LivePlantResult> GenerateOutputInventory(int plantID, int runID, PendingInventory model, int cropYear);

        /// <summary>
        /// Returns LivePlantResult&lt;int&gt; and takes the full chain of site, plant, run, plant
        /// output and inventory IDs.
        /// </summary>
        Task<LivePlantResult<int>> UpdateInventoryWeightCert(int siteID, int plantID
            , int runID, int plantOutputID, int inventoryID, int cropYear, InventoryWeightCertData weightCertData);

        /// <summary>
        /// Takes gross and tare as decimals.
        /// </summary>
        Task<LivePlantResult> CompleteOutputInventory(int plantID, int runID, int inventoryID, decimal gross, decimal tare, int cropYear);

        /// <summary>
        /// Accepting and rejecting a scale weight take identical arguments, including the pending
        /// scale data ID.
        /// </summary>
        Task<LivePlantResult> AcceptScaleWeight(int plantID, int runID, int inventoryID, int cropYear, int pendingScaleDataID);

        Task<LivePlantResult> RejectScaleWeight(int plantID, int runID, int inventoryID, int cropYear, int pendingScaleDataID);

        Task<LivePlantResult> AttachLogiTagToInventory(int plantID, int runID, int inventoryID, int cropYear, int logiTagID);

        Task<LivePlantResult> DeleteInventory(int plantID, int runID, int inventoryID, int cropYear);

        Task DeleteInventoryHistoric(int plantID, int runID, int inventoryID, int cropYear);

        /// <summary>
        /// The bool comes first and the reason is optional, defaulting to null. The Historic form
        /// drops the plant ID.
        /// </summary>
        Task<LivePlantResult> SetInventoryCorrectionState(bool markForCorrection
            , int plantID, int inventoryID, int cropYear, string markedForCorrectionReason = null);

        Task SetInventoryCorrectionStateHistoric(bool markForCorrection, int inventoryID, int cropYear, string markedForCorrectionReason = null);
        #endregion

        #region Deleted

        /// <summary>
        /// Lists deleted tank assignments by crop year only.
        /// </summary>
        Task<IEnumerable<DeletedTankAssignment>> LoadDeletedTankAssignments(int cropYear);
        #endregion

        Task<IEnumerable<TankAssignmentAudit>> LoadTankAssignmentAudits(int tankAssignmentID);

        #region Bulk Inventory
        /// <summary>
        /// The live form wraps a nullable int; the Historic form returns the nullable int directly.
        /// </summary>
        Task<LivePlantResult<int?>> CreateBulkInventory(int plantID, Models.Write.Bulk.BulkInventory model);
        Task<int?> CreateBulkInventoryHistoric(int plantID, Models.Write.Bulk.BulkInventory model);
        Task<LivePlantResult> FinishFillingBulkInventory(int plantID, int bulkInventoryID, int cropYear);
        Task<LivePlantResult> ResumeFillingBulkInventory(int plantID, int bulkInventoryID, int cropYear);
        Task<LivePlantResult> CancelBulkInventory(int plantID, int bulkInventoryID, int cropYear);
        /// <summary>
        /// The Historic cancel takes only the bulk inventory ID and crop year.
        /// </summary>
        Task CancelBulkInventoryHistoric(int bulkInventoryID, int cropYear);
        Task<LivePlantResult> DeleteWeighedBulkInventory(int plantID, int bulkInventoryID, int cropYear);
        Task DeleteWeighedBulkInventoryHistoric(int plantID, int bulkInventoryID, int cropYear);
        #endregion

        #region Run State Methods

        Task<RunStatus> LoadRunStatus(int runID, int cropYear);
        #endregion

        #region Tank State
        /// <summary>
        /// Looks up by plant ID and tank assignment ID, with no crop year.
        /// </summary>
        Task<TankState> LoadTankState(int plantID, int tankAssignmentID);
        #endregion

        #region Hash
        /// <summary>
        /// Hash entries are created from a Write HashEntry model and deleted by plant ID and hash
        /// entry ID.
        /// </summary>
        Task<LivePlantResult> CreateHashEntry(int plantID, Models.Write.Hash.HashEntry model);
        Task<LivePlantResult> DeleteHashEntry(int plantID, int hashEntryID);

        Task<LivePlantResult> CreateHashInventory(int plantID, int runID, Models.Write.Inventories.HashInventory model);
        /// <summary>
        /// Takes a static variety ID rather than a crop year.
        /// </summary>
        Task<LivePlantResult> CompleteHashInventory(int plantID, int runID, int inventoryID, int staticVarietyID);
        /// <summary>
        /// Takes only the Write Inventory model, with no plant or run ID.
        /// </summary>
        Task<LivePlantResult> UpdateHashInventory(Models.Write.Inventories.Inventory model);

        /// <summary>
        /// Takes a plant output ID where most live calls take a plant ID. The Historic form takes
        /// neither.
        /// </summary>
        Task<LivePlantResult> DeleteHashInventory(int plantOutputID, int inventoryID, int cropYear);
        Task DeleteHashInventoryHistoric(int inventoryID, int cropYear);

        /// <summary>
        /// Returns an int for a decimal tare value.
        /// </summary>
        Task<int> GenerateHashTare(decimal tare);
        #endregion

        #region Reporting

        /// <summary>
        /// Reporting filters are required here, not optional.
        /// </summary>
        Task<IEnumerable<ZENLARIX.Reporting.Models.TankAssignmentModel>> LoadTankAssignmentsForReporting(TankAssignmentReportingFilters filters);
        #endregion

        #region Reporting
        Task<ZENLARIX.Reporting.Models.TankAssignmentTagModel> LoadTankAssignmentTag(int tankAssignmentID);
        #endregion
    }
}
