/*
 * Declares area calls: listing with filters, fetching area rows and columns, retiring and
 * unretiring, editing, saving and deleting. Read and Write Area share a name, so each use is
 * namespace-qualified.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Areas;
using ZENLARIX.Models.Write.Areas;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IAreaModule : IApiAgreement
    {
        Task Retire(int areaID);
        Task Unretire(int areaID);

        /// <summary>
        /// With no arguments, filters are null and only RetiredStatus.Active areas are requested.
        /// </summary>
        Task<IEnumerable<Models.Read.Areas.Area>> Load(AreaFilters areaFilters = null, RetiredStatus retiredStatus = RetiredStatus.Active);
        Task<IEnumerable<AreaRow>> LoadAreaRows();
        Task<IEnumerable<AreaColumn>> LoadAreaColumns();
        Task<Models.Read.Areas.Area> LoadSingle(int ID);
        Task<Models.Write.Areas.Area> LoadWriteable(int areaID);

        Task Save(Models.Write.Areas.Area area);
        /// <summary>
        /// Delete also carries a DeleteInfo alongside the ID.
        /// </summary>
        Task Delete(int areaID, DeleteInfo deleteInfo);

    }
}
