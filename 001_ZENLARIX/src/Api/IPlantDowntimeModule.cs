/*
 * Declares the asynchronous contract for plant downtime records: filtered lists, a writable
 * record, the current downtime for one plant, and save and delete by ID. Save returns no ID.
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
    public interface IPlantDowntimeModule : IApiAgreement
    {
        Task<IEnumerable<Models.Read.Plants.PlantDowntime>> Load(DowntimeFilters filters = null);
        Task<Models.Write.Plants.PlantDowntime> LoadWritable(int downtimeID);
        /// <summary>
        /// Looks up by plant ID, unlike the other members here, which key on downtime ID.
        /// </summary>
        Task<Models.Read.Plants.PlantDowntime> LoadCurrentPlantDowntime(int plantID);
        Task Save(Models.Write.Plants.PlantDowntime model);
        Task Delete(int downtimeID);
    }
}
