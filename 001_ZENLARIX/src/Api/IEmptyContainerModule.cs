/*
 * Declares empty container calls: reading status, either one overall or lists per handler, handler
 * and plant, or site and plant, plus listing entries and a used count, then adjusting, receiving,
 * returning and transferring entries.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Containers;
using ZENLARIX.Models.Write.Containers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IEmptyContainerModule : IApiAgreement
    {
        /// <summary>
        /// Returns one status, unlike the list-returning calls below that split status by handler,
        /// plant or site.
        /// </summary>
        Task<Models.Read.Containers.EmptyContainerStatus> LoadEmptyContainerStatus(EmptyContainerFilters filters = null);
        /// <summary>
        /// Both handler-based calls default to filters null and RetiredStatus.Active.
        /// </summary>
        Task<IEnumerable<Models.Read.Containers.EmptyContainerStatus>> LoadEmptyContainerStatusForHandlers(EmptyContainerFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active);
        Task<IEnumerable<Models.Read.Containers.EmptyContainerStatus>> LoadEmptyContainerStatusForHandlersAndPlants(EmptyContainerFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active);
        /// <summary>
        /// No retired status parameter is offered for the site and plant breakdown.
        /// </summary>
        Task<IEnumerable<Models.Read.Containers.EmptyContainerStatus>> LoadEmptyContainerStatusForSitesAndPlants(EmptyContainerFilters filters = null);
        Task<IEnumerable<Models.Read.Containers.EmptyContainerEntry>> LoadEmptyContainerEntries(EmptyContainerFilters filters = null);
        /// <summary>
        /// Returns a single count.
        /// </summary>
        Task<int> LoadUsedContainerCount(EmptyContainerFilters filters = null);


        /// <summary>
        /// Adjust, receive and return each take one write entry and return nothing.
        /// </summary>
        Task AdjustEmptyContainerEntry(Models.Write.Containers.EmptyContainerEntry emptyContainerEntry);
        Task ReceiveEmptyContainerEntry(Models.Write.Containers.EmptyContainerEntry emptyContainerEntry);
        Task ReturnEmptyContainerEntry(Models.Write.Containers.EmptyContainerEntry emptyContainerEntry);
        /// <summary>
        /// A transfer takes two entries, the source and the destination, in that order.
        /// </summary>
        Task TransferEmptyContainerEntry(Models.Write.Containers.EmptyContainerEntry transferFromEntry, Models.Write.Containers.EmptyContainerEntry transferToEntry);
    }
}
