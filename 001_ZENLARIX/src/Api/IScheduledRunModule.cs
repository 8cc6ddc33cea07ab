/*
 * Declares scheduled-run operations: reading runs and the lots available to them, inserting a run
 * from a write model plus lot details, moving a run within a site and optional plant, and editing
 * or deleting it. Lot details come from either lot-details read, one keyed by run ID and one by
 * grower, field, static variety and crop year, and are then passed to an insert.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Plants;

namespace ZENLARIX.Api
{
    public interface IScheduledRunModule : IApiAgreement
    {
        Task<IEnumerable<ScheduledRun>> Load(ScheduledRunFilters? filters = null);

        Task<IEnumerable<ScheduledRunLot>> LoadAvailableLots(ScheduledRunLotFilters? filters = null);

        Task<ScheduledRunLotWithDetails> LoadLotWithDetailsForScheduledRun(int scheduledRunID);

        Task<ScheduledRunLotWithDetails> LoadLotWithDetails(int growerID, int fieldID, int staticVarietyID, int cropYear);

        /// <summary>
        /// Only this insert and the move call take an optional previous run ID; the insert without
        /// location takes none.
        /// </summary>
        Task<int> InsertWithLocation(Models.Write.Plants.ScheduledRun model, ScheduledRunLotWithDetails lotModelWithDetails, int? previousScheduledRunID);

        Task<int> InsertWithoutLocation(Models.Write.Plants.ScheduledRun model, ScheduledRunLotWithDetails lotModelWithDetails);

        Task MoveScheduledRun(int scheduledRunID, int siteID, int? plantID, int? previousScheduledRunID);

        Task MoveScheduledRunToEndOfQueue(int scheduledRunID, int siteID, int? plantID);

        Task Delete(int scheduledRunID, DeleteInfo deleteInfo);

        Task<Models.Write.Plants.ScheduledRun> LoadScheduledRunForEdit(int scheduledRunID);

        Task Update(Models.Write.Plants.ScheduledRun model);
    }
}
