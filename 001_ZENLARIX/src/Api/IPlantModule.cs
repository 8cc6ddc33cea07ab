using ZENLARIX.Api.ClientModel;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.ActiveOverviews.DataModels;
using ZENLARIX.Models.Read.Plants;
using Microsoft.AspNetCore.Http;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    /// <summary>
    /// Client contract for plants, with retire and unretire as in other modules.
    /// </summary>
    public interface IPlantModule : IApiAgreement
    {
        Task Retire(int plantID);

        Task Unretire(int plantID);

        Task<IEnumerable<Plant>> Load(PlantFilters plantFilters = null, RetiredStatus retiredStatus = RetiredStatus.Active);

        Task<Models.Read.Plants.Plant> LoadSingle(int plantID);

        Task<Models.Write.Plants.Plant> LoadWriteable(int plantID);

        Task Save(Models.Write.Plants.Plant plant);

        Task Delete(int plantID, DeleteInfo deleteInfo);

        Task<IEnumerable<Models.Write.Plants.PlantOutput>> LoadPlantOutputs(int plantID);

        /// <summary>
        /// Both sample range bounds default to null, leaving the pounds-per-hour sample range to
        /// the implementation.
        /// </summary>
        Task<EstimatedSeasonEnd> LoadSeasonEndEstimates(DateTimeOffset? lbsPerHourSampleRangeStart = default
            , DateTimeOffset? lbsPerHourSampleRangeEnd = default);

        /// <summary>
        /// Load outputs for each bucket interval from first output to now
        /// </summary>
        /// <param name="interval">Bucket interval in minutes</param>
        /// <param name="sampleSize">Number of periods to include when calculating averages for each bucket</param>
        Task<IEnumerable<HourlyPlantProduction>> LoadHourlyPlantProduction(int interval = 5, int sampleSize = 15);
    }
}
