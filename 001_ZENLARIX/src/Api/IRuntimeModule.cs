/*
 * Declares the asynchronous contract for listing runtime records, with an optional filter that
 * defaults to null.
 */
using ZENLARIX.Api.ClientModel;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Plants;
using Microsoft.AspNetCore.Http;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IRuntimeModule : IApiAgreement
    {
        Task<IEnumerable<Runtime>> Load(RuntimeFilters filters = null);
    }
}
