/*
 * Declares contract calls: filtered listing, loading and saving the writable contracts of a grower
 * contract lot, and finding contracts for a run in a crop year.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Growers;
using ZENLARIX.Models.Write.Growers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IContractModule : IApiAgreement
    {
        Task<IEnumerable<ZENLARIX.Models.Read.Growers.Contract>> Load(ContractFilters filters = null);

        Task<IEnumerable<ZENLARIX.Models.Write.Growers.Contract>> LoadWriteableForLot(GrowerContractLot lot);
        /// <summary>
        /// Removals travel as a separate list of contract IDs next to the contracts passed in, all
        /// under one lot.
        /// </summary>
        Task Save(GrowerContractLot lot, IEnumerable<ZENLARIX.Models.Write.Growers.Contract> contracts, IEnumerable<int> deletedContractIDs);

        /// <summary>
        /// Both run lookups take a run ID and crop year and return read contracts.
        /// </summary>
        Task<IEnumerable<ZENLARIX.Models.Read.Growers.Contract>> LoadMatchingContractsForRun(int runID, int cropYear);
        Task<IEnumerable<ZENLARIX.Models.Read.Growers.Contract>> LoadRunContractLinkedContractsForRun(int runID, int cropYear);
    }

}
