/*
 * Declares the load contract. It covers reads that mostly key a load by ID plus crop year,
 * creating one load or a front and rear trailer pair, and weight and location updates. It also
 * covers moves, histories, deletion and tag and receipt reports. Editable loads arrive as a
 * LoadDataWrapper, which Update takes back together with weight cert data.
 */
using ZENLARIX.Models.Read.Loads;
using ZENLARIX.Models.Write.Loads;
using ZENLARIX.Reporting.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface ILoadModule : IApiAgreement
    {
        #region Get
        /// <summary>
        /// This is the only call here that takes ApiQueryOptions, the alias set up globally; both
        /// arguments default to null.
        /// </summary>
        public Task<IEnumerable<ZENLARIX.Models.Read.Loads.Load>> Load(LoadFilters filters = null, ApiQueryOptions options = null);
        public Task<IEnumerable<ZENLARIX.Models.Read.Loads.Load>> LoadAvailableForSiteTransfer(int siteID);
        public Task<IEnumerable<IncompleteLoad>> LoadIncompleteLoads(LoadFilters filters = null);
        public Task<IEnumerable<ZENLARIX.Models.Read.Loads.Load>> LoadsWithIncompleteStockpileLocations(LoadFilters filters = null);
        public Task<ZENLARIX.Models.Read.Loads.Load> LoadSingle(int loadID, int cropYear);
        public Task<PrecleanerLoad> LoadSinglePrecleanerLoad(int loadID, int cropYear);
        public Task<SplitLoadWeights> LoadForSplitLoadWeightEdit(int loadID, int cropYear);
        public Task<LoadWeightData> LoadWeightWriteable(int loadID, int cropYear);
        /// <summary>
        /// Returns the wrapper that Update consumes, and Update in turn returns a nullable int.
        /// </summary>
        public Task<LoadDataWrapper> LoadWriteableWrapper(int loadID, int cropYear);
        public Task<ZENLARIX.Models.Write.Loads.Load> LoadWriteableFromPending(int pendingLoadID);
        #endregion

        #region Save
        /// <summary>
        /// The location and weight cert ID are optional, and the call returns an int.
        /// </summary>
        public Task<int> Create(ZENLARIX.Models.Write.Loads.Load load, ZENLARIX.Models.Write.Loads.LoadLocation loadLocation = null, int? weightCertID = null);
        /// <summary>
        /// Takes front and rear trailer loads, each with its own optional location and weight cert
        /// ID, and returns a SplitLoadResult.
        /// </summary>
        public Task<SplitLoadResult> CreateSplitLoads(Models.Write.Loads.Load frontTrailerLoad, Models.Write.Loads.Load rearTrailerLoad, ZENLARIX.Models.Write.Loads.LoadLocation frontTrailerloadLocation = null, ZENLARIX.Models.Write.Loads.LoadLocation rearTrailerloadLocation = null, int? frontTrailerWeightCertID = null, int? rearTrailerWeightCertID = null);
        public Task UpdateOutboundTare(LoadWeightData load);
        /// <summary>
        /// Takes the front and rear weight data together; LoadForSplitLoadWeightEdit reads these as
        /// SplitLoadWeights.
        /// </summary>
        public Task UpdateSplitLoadWeights(LoadWeightData frontTrailerLoad, LoadWeightData rearTrailerLoad);
        public Task<IEnumerable<LoadRemovalFromTankPlacementOption>> RemovalFromTankDefaultPlacementOptions(int tankAssignmentID);
        public Task UpdateFieldTicketMedia(int loadID, Guid mediaID);
        /// <summary>
        /// The start date is required, while the end date is nullable.
        /// </summary>
        public Task UpdatePrecleanerLoadTimes(int loadID, int cropYear, DateTimeOffset startDate, DateTimeOffset? endDate);
        public Task<int?> Update(LoadDataWrapper load, LoadWeightCertData regeneratingWeightCertData);
        public Task UpdateDirtWeight(DirtWeight model);
        /// <summary>
        /// Keyed like Delete by load ID and crop year, plus a DeleteInfo.
        /// </summary>
        public Task DeleteDirtWeight(int loadID, int cropYear, DeleteInfo deleteInfo);
        public Task Delete(int loadID, int cropYear, DeleteInfo deleteInfo);
        public Task<IEnumerable<string>> LoadUsedFieldTicketNumbers(int cropYear);
        public Task<bool> HasEndOfLotBeenReceived(int growerID, int fieldID, int staticVarietyID, int cropYear);
        public Task<LoadTagModel> LoadLoadTag(int loadID, int cropYear);
        public Task<DeliveryReceiptModel> LoadDeliveryReceipt(int loadID, int cropYear);
        /// <summary>
        /// The trailer IDs are optional and default to null.
        /// </summary>
        public Task Move(int loadID, int cropYear, ZENLARIX.Models.Write.Loads.LoadLocation loadLocation, int? frontTrailerID = null, int? rearTrailerID = null);
        /// <summary>
        /// Moves a list of loads at once to one area row, column and plant area; unlike Move, it
        /// takes no crop year.
        /// </summary>
        public Task MoveBulkToPlant(int areaID, int areaRowID, int areaColumnID, int plantAreaID, List<int> loadIDs);
        public Task ConfirmLoadLocation(int loadID, int cropYear, int currentLoadLocationID, int preassignedLoadLocationID);
        /// <summary>
        /// Checks a string load identifier within a crop year; the origin dispatch and pre-entry
        /// IDs are optional.
        /// </summary>
        public Task<bool> PendingLoadFieldTicketNumberConflict(string loadIdentifier, int cropYear, int? originDispatchID = null, int? originPreEntryID = null);
        /// <summary>
        /// Three history reads share the key of load ID and crop year: locations, movements and
        /// movement audits.
        /// </summary>
        public Task<IEnumerable<ZENLARIX.Models.Read.Loads.LoadLocation>> LoadLocationHistory(int loadID, int cropYear);

        public Task<IEnumerable<LoadMovementRecord>> LoadMovementHistory(int loadID, int cropYear);

        public Task<IEnumerable<LoadMovementAuditRecord>> LoadMovementAuditHistory(int loadID, int cropYear);
        #endregion

    }
}
