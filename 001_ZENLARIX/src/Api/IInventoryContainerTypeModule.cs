/*
 * Declares one parameterless asynchronous load of inventory container types.
 */
using ZENLARIX.Models.Read.InventoryContainer;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IInventoryContainerTypeModule : IApiAgreement
    {
        public Task<IEnumerable<Models.Read.InventoryContainer.InventoryContainerType>> Load();
    }
}
