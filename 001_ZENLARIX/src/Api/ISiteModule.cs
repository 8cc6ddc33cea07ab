/*
 * Declares site reads: one site by ID, or filtered lists returned as read models or as writable
 * models, with filters defaulting to null.
 */
using ZENLARIX.Models.Read;

namespace ZENLARIX.Api
{
    public interface ISiteModule : IApiAgreement
    {
        Task<Site> LoadSingle(int siteID);

        Task<IEnumerable<Site>> Load(SiteFilters? filters = null);

        Task<IEnumerable<Models.Write.Site>> LoadManyWritable(SiteFilters? filters = null);
    }
}
