/*
 * Declares load weight certificate calls. These cover reads by cert ID, an external-stamp save
 * that returns an int, delete, used manual certificate numbers per crop year, and a lookup by
 * pending load ID.
 */
using ZENLARIX.Models.Read.Handlers;
using ZENLARIX.Models.Read.Loads;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Models.Write.Loads;
using ZENLARIX.Reporting.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface ILoadWeightCertModule : IApiAgreement
    {
        #region Get
        public Task<LoadWeightCertModel> LoadTag(int id);
        public Task<LoadWeightCert> LoadSingle(int id);
        #endregion

        #region Save
        /// <summary>
        /// Unlike the inventory counterpart, this takes only a site ID with the cert data and
        /// returns a plain int.
        /// </summary>
        public Task<int> SaveWeightCertExternalStamp(int siteID, LoadWeightCertData weightCertData);
        #endregion

        #region Delete
        public Task Delete(int weightCertID);
        #endregion
        public Task<IEnumerable<string>> LoadUsedManualWeightCertificateNumbers(int cropYear);
        public Task<LoadWeightCert> LoadForAnomaly(int pendingLoadID);
    }
}
