/*
 * Declares the asynchronous contract for scales: filtered lists, single lookup by ID, and
 * notification of truck or bin scale readings. The two notify methods share one signature.
 */
using ZENLARIX.Api.ClientModel;
using ZENLARIX.Api.ClientModel.Scales;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Scales;
using Microsoft.AspNetCore.Http;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IScaleModule : IApiAgreement
    {
        Task<IEnumerable<Scale>> Load(ScaleFilters filters = null);

        Task<Scale> LoadSingle(int scaleID);
        
        /// <summary>
        /// Each notification takes both a structured ScaleData value and the raw string.
        /// </summary>
        Task NotifyLegacyTruckScaleData(int scaleID, ScaleData data, string rawData);

        Task NotifyLegacyBinScaleData(int scaleID, ScaleData data, string rawData);
    }
}
