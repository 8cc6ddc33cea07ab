/*
 * Declares calls to list app integrations, generate one from a description and usage type, and
 * delete one by ID.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Read.General;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IAppIntegrationModule : IApiAgreement
    {
        Task<IEnumerable<AppIntegration>> Load();
        Task Generate(string description, AppIntegrationUsageType usage);
        Task Delete(int id);
    }
}
