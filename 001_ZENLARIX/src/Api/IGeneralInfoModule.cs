/*
 * Declares asynchronous reads of server information, the current crop year and the list of crop
 * years.
 */
using ZENLARIX.Models.Read.General;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IGeneralInfoModule : IApiAgreement
    {
        public Task<ServerInfo> LoadServerInfo();
        public Task<int> LoadCurrentCropYear();
        public Task<IEnumerable<int>> LoadCropYears();
    }
}
