/*
 * Implements the empty-container module with fixed demo data held in memory.
 * LoadEmptyContainerStatusForHandlersAndPlants is the only member that returns anything, and it
 * hands back the shared DemoEmptyContainerStatus list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Containers;
using ZENLARIX.Models.Write.Containers;

namespace ZENLARIX.Mobile.DataAccess.MockApi
{
    public class MockEmptyContainerModule : IEmptyContainerModule
    {
        /// <summary>
        /// This list is public, static and mutable, so every instance and any other code share one
        /// list. An entry added or changed anywhere shows up in every later load. It holds three
        /// rows, with handler IDs 1, 2 and 3, all under the same plant description.
        /// </summary>
        public static List<EmptyContainerStatus> DemoEmptyContainerStatus = new()
        {
            new EmptyContainerStatus
            {
                // The first two rows set only ReceivedAmount (1 and 10), while the third sets only
                // TransferredAmount (100). A screen showing both columns therefore sees each kind
                // of amount filled in by at least one row.
                HandlerID = 1,
                HandlerName = "Demo Handler 1",
                PlantDescription = "Demo Plant",
                ReceivedAmount = 1
            },
            new EmptyContainerStatus
            {
                HandlerID = 2,
                HandlerName = "Demo Handler 2",
                PlantDescription = "Demo Plant",
                ReceivedAmount = 10
            },
            new EmptyContainerStatus
            {
                HandlerID = 3,
                HandlerName = "Demo Handler 3",
                PlantDescription = "Demo Plant",
                TransferredAmount = 100
            }
        };
        public Task AdjustEmptyContainerEntry(ZENLARIX.Models.Write.Containers.EmptyContainerEntry emptyContainerEntry)
        {
            throw new NotImplementedException();
        }
        public Task<IEnumerable<ZENLARIX.Models.Read.Containers.EmptyContainerEntry>> LoadEmptyContainerEntries(EmptyContainerFilters filters = null)
        {
            throw new NotImplementedException();
        }
        public Task<EmptyContainerStatus> LoadEmptyContainerStatus(EmptyContainerFilters filters = null)
        {
            throw new NotImplementedException();
        }
        public Task<IEnumerable<EmptyContainerStatus>> LoadEmptyContainerStatusForHandlers(EmptyContainerFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Both filters and retiredStatus are ignored, so every call yields the same three rows
        /// whatever is passed, including null filters.
        /// </summary>
        public Task<IEnumerable<EmptyContainerStatus>> LoadEmptyContainerStatusForHandlersAndPlants(EmptyContainerFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active)
        {
            // Task.FromResult gives an already completed task, so awaiting it never yields.
            // AsEnumerable returns the shared list itself, not a copy, so a caller that casts it
            // back to a List can edit the demo data for everyone.
            return Task.FromResult(DemoEmptyContainerStatus.AsEnumerable());
        }
        public Task<IEnumerable<EmptyContainerStatus>> LoadEmptyContainerStatusForSitesAndPlants(EmptyContainerFilters filters = null)
        {
            throw new NotImplementedException();
        }
        public Task<int> LoadUsedContainerCount(EmptyContainerFilters filters = null)
        {
            throw new NotImplementedException();
        }
        public Task ReceiveEmptyContainerEntry(ZENLARIX.Models.Write.Containers.EmptyContainerEntry emptyContainerEntry)
        {
            throw new NotImplementedException();
        }
        public Task ReturnEmptyContainerEntry(ZENLARIX.Models.Write.Containers.EmptyContainerEntry emptyContainerEntry)
        {
            throw new NotImplementedException();
        }
        public Task TransferEmptyContainerEntry(ZENLARIX.Models.Write.Containers.EmptyContainerEntry transferFromEntry, ZENLARIX.Models.Write.Containers.EmptyContainerEntry transferToEntry)
        {
            throw new NotImplementedException();
        }
    }
}
