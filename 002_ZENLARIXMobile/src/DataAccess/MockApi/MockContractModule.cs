/*
 * Answers contract reads from memory, so no request reaches the API: Load returns one fixed
 * contract, and the other IContractModule members throw NotImplementedException.
 */
using ZENLARIX.Api;
using ZENLARIX.Models.Read.Growers;

namespace ZENLARIX.Mobile.DataAccess.MockApi
{
    public class MockContractModule : IContractModule, IApiAgreement
    {
        /// <summary>
        /// No filtering happens, so a null or any ContractFilters yields the single contract
        /// numbered 12345. DemoGrowerContracts is a public shared list, and changes to it carry
        /// into later loads.
        /// </summary>
        public Task<IEnumerable<Contract>> Load(ContractFilters? filters = null)
        {
            return Task.FromResult(DemoGrowerContracts.AsEnumerable());
        }
        public static List<Contract> DemoGrowerContracts = new()
        {
            new Contract() { ID = 1, ContractNumber = "12345" }
        };
        public Task<IEnumerable<Contract>> LoadMatchingContractsForRun(int runID, int cropYear)
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<Contract>> LoadRunContractLinkedContractsForRun(int runID, int cropYear)
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<ZENLARIX.Models.Write.Growers.Contract>> LoadWriteableForLot(ZENLARIX.Models.Write.Growers.GrowerContractLot lot)
        {
            throw new NotImplementedException();
        }

        public Task Save(ZENLARIX.Models.Write.Growers.GrowerContractLot lot, IEnumerable<ZENLARIX.Models.Write.Growers.Contract> contracts, IEnumerable<int> deletedContractIDs)
        {
            throw new NotImplementedException();
        }
    }
}
