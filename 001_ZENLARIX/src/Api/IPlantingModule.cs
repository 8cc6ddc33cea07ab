/*
 * Declares the asynchronous contract for grower plantings: writeable lookup, filtered lists, save
 * returning an int, delete with DeleteInfo, and retire or unretire by ID. Load defaults to active
 * plantings with no filters.
 */
using ZENLARIX.Api.ClientModel;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Growers;
using ZENLARIX.Models.Write.Growers;
using Microsoft.AspNetCore.Http;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IPlantingModule : IApiAgreement
    {
        Task<Models.Write.Growers.Planting> LoadWriteable(int plantingID);

        /// <summary>
        /// Calling with no arguments means null filters and RetiredStatus.Active.
        /// </summary>
        Task<IEnumerable<Models.Read.Growers.Planting>> Load(PlantingFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active);

        Task<int> Save(Models.Write.Growers.Planting model);

        /// <summary>
        /// Delete requires DeleteInfo, while Retire and Unretire take only the planting ID.
        /// </summary>
        Task Delete(int plantingID, DeleteInfo deleteInfo);

        Task Retire(int plantingID);

        Task Unretire(int plantingID);
    }
}
