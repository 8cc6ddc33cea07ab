/*
 * Declares the asynchronous contract for plant downtime reasons: lookup, edit, save, delete and
 * retire or unretire. Save returns an int. Load defaults to active reasons unless the caller
 * passes another RetiredStatus.
 */
using ZENLARIX.Api.ClientModel;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Models.Write.Plants;
using Microsoft.AspNetCore.Http;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IPlantDowntimeReasonModule : IApiAgreement
    {
        /// <summary>
        /// With no arguments this behaves as Load(null, RetiredStatus.Active).
        /// </summary>
        Task<IEnumerable<Models.Read.Plants.PlantDowntimeReason>> Load(PlantDowntimeReasonFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active);

        Task<Models.Write.Plants.PlantDowntimeReason> LoadWriteable(int reasonID);

        Task<int> Save(Models.Write.Plants.PlantDowntimeReason model);

        Task Delete(int reasonID);

        /// <summary>
        /// Retire and Unretire take only the reason ID, with no model or delete info.
        /// </summary>
        Task Retire(int reasonID);

        Task Unretire(int reasonID);
    }
}
