/*
 * Declares the asynchronous contract for pending loads: pre-entries, dispatches, field ticket
 * number checks, anomaly generation and printable tags. Pre-entry and dispatch each have a
 * writeable loader paired with a save that returns an int. The tag loaders key on a pending load
 * ID and a crop year, while Delete keys on the ID alone.
 */
using ZENLARIX.Api.ClientModel;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Loads;
using ZENLARIX.Models.Read.PendingLoads;
using ZENLARIX.Models.Write.Loads;
using ZENLARIX.Models.Write.PendingLoads;
using ZENLARIX.Reporting.Models;
using Microsoft.AspNetCore.Http;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IPendingLoadModule : IApiAgreement
    {
        #region Pre-Entry
        Task<PreEntry> LoadWriteablePreEntry(int preEntryID);

        Task<int> SavePreEntry(PreEntry model);

        Task SaveFieldTicketMedia(int pendingLoadID, Guid mediaID);

        /// <summary>
        /// Returns a bool. The origin dispatch ID is optional and defaults to null.
        /// </summary>
        Task<bool> PreEntryFieldTicketNumberDispatchConflict(string fieldTicketNumber, int? originDispatchID = null);
        #endregion

        #region Dispatch
        Task<Dispatch> LoadWriteableDispatch(int dispatchID);

        /// <summary>
        /// Takes the general Write PendingLoad type, not the Dispatch type that
        /// LoadWriteableDispatch returns.
        /// </summary>
        Task<int> SaveDispatch(Models.Write.PendingLoads.PendingLoad model);
        #endregion

        #region Pending Loads
        Task<IEnumerable<Models.Read.PendingLoads.PendingLoad>> Load(PendingLoadFilters filters = null);

        /// <summary>
        /// The pending load ID is optional and defaults to null; crop year and pending load type
        /// are required.
        /// </summary>
        Task<IEnumerable<string>> LoadUsedFieldTicketNumbers(int cropYear, PendingLoadType pendingLoadType, int? pendingLoadID = null);

        Task Delete(int pendingLoadID, DeleteInfo deleteInfo);

        /// <summary>
        /// Takes a Write Load model, not a pending load, with an optional weight certificate ID.
        /// </summary>
        Task<int> GenerateAnomaly(Models.Write.Loads.Load model, int? weightCertID = null);

        /// <summary>
        /// Front and rear loads each take their own optional weight certificate ID. Both outcomes
        /// come back together in one SplitLoadResult.
        /// </summary>
        Task<SplitLoadResult> GenerateAnomaliesForSplitLoad(Models.Write.Loads.Load frontLoad, Models.Write.Loads.Load rearLoad, int? frontWeightCertID = null, int? rearWeightCertID = null);
        #endregion

        #region Pending Load Tags
        Task<PreEntryTagModel> LoadPreEntryTag(int pendingLoadID, int cropYear);

        Task<DispatchTagModel> LoadDispatchTag(int pendingLoadID, int cropYear);

        Task<AnomalyTagModel> LoadAnomalyTag(int pendingLoadID, int cropYear);
        #endregion
    }
}
