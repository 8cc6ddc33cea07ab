/*
 * Declares the asynchronous contract for plant runs: lookups, validation, state, contracts,
 * audits, restructuring and updates. Single-run calls key on a run ID and crop year.
 * RestructureRun and UpdateRun return a LivePlantResult, while their Historic forms return the
 * bare result or a plain Task.
 */
using ZENLARIX.Api.ClientModel;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Growers;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Models.Read.Runs;
using ZENLARIX.Models.Write.Plants;
using Microsoft.AspNetCore.Http;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IRunModule : IApiAgreement
    {
        Task<Models.Read.Plants.Run> LoadSingle(int runID, int cropYear);

        Task<Models.Write.Plants.Run> LoadWriteable(int runID, int cropYear);

        Task<IEnumerable<Models.Read.Plants.Run>> Load(RunFilters filters = null);

        Task<IEnumerable<RunValidation>> LoadRunsForValidation(RunFilters filters = null);

        /// <summary>
        /// Validate and invalidate take a batch of run IDs but a single crop year, so one call
        /// covers runs of one crop year only.
        /// </summary>
        Task ValidateRuns(IEnumerable<int> runIDs, int cropYear);

        Task InvalidateRuns(IEnumerable<int> runIDs, int cropYear);

        Task<RunState> LoadRunState(int runID, int cropYear);

        Task<IEnumerable<AdditionalRunDetails>> LoadRunWithDetails(RunFilters filters = null);

        Task<IEnumerable<Contract>> LoadContractsForRun(int runID, int cropYear);

        Task<IEnumerable<RunAudit>> LoadRunAudits(int runID, int cropYear);

        Task<IEnumerable<Models.Read.Plants.RunRestructure>> LoadRunRestructures(int runID, int cropYear);

        /// <summary>
        /// The Write RunRestructure returned here is the type taken by the conflict check,
        /// RestructureRun and RestructureRunHistoric.
        /// </summary>
        Task<Models.Write.Plants.RunRestructure> LoadRunRestructureForEdit(int runID, int cropYear);

        /// <summary>
        /// Conflicts come back as strings.
        /// </summary>
        Task<IEnumerable<string>> LoadRunRestructureConflicts(Models.Write.Plants.RunRestructure runRestructure);

        /// <summary>
        /// Wraps RunRestructureUpdateResult in a LivePlantResult; the Historic form below returns
        /// the result directly.
        /// </summary>
        Task<LivePlantResult<RunRestructureUpdateResult>> RestructureRun(Models.Write.Plants.RunRestructure runRestructure);

        Task<ZENLARIX.Models.Read.Plants.RunRestructureUpdateResult> RestructureRunHistoric(Models.Write.Plants.RunRestructure runRestructure);

        Task<LivePlantResult> UpdateRun(ZENLARIX.Models.Write.Plants.Run model);

        Task UpdateRunHistoric(ZENLARIX.Models.Write.Plants.Run model);
    }
}
