/*
 * Declares site transfer operations: filtered reads, creating a transfer from a write model tied
 * to a load ID, receiving it into a destination area, deleting with DeleteInfo, and loading its
 * tag model for a crop year.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Write;
using ZENLARIX.Reporting.Models;

namespace ZENLARIX.Api
{
    public interface ISiteTransferModule : IApiAgreement
    {
        Task<IEnumerable<Models.Read.SiteTransfer>> Load(SiteTransferFilters? filters = null);

        Task Create(Models.Write.SiteTransfer model, int loadID);

        Task Receive(int siteTransferID, int destinationAreaID);

        Task Delete(int siteTransferID, DeleteInfo deleteInfo);

        Task<SiteTransferTagModel> LoadSiteTransferTag(int siteTransferID, int cropYear);
    }
}
