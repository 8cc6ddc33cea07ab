/*
 * Declares one asynchronous lookup of a ContainerLogiTag by its ID.
 */
using ZENLARIX.Models.Read.InventoryContainer;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IInventoryContainerModule : IApiAgreement
    {
        public Task<ContainerLogiTag> LoadSingleContainerLogiTag(int logiTagID);
    }
}
