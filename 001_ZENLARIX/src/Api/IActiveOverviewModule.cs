/*
 * Declares the active overview API: reading the caller's own overview, listing all, fetching or
 * saving one, and stepping a given overview's layout forward or back by ID.
 */
using ZENLARIX.Models.Read.ActiveOverviews;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IActiveOverviewModule : IApiAgreement
    {
        Task<ActiveOverview> WhoAmI();
        Task<IEnumerable<ActiveOverview>> Load();
        Task<ActiveOverview> LoadSingle(int activeOverviewID);
        Task Save(ActiveOverview overview);

        Task RemoteNextLayout(int activeOverviewID);
        Task RemotePreviousLayout(int activeOverviewID);
    }
}
