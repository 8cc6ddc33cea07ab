/*
 * Declares asynchronous inventory weight certificate reads by ID, an external-stamp save and
 * delete.
 */
using ZENLARIX.Models.Read.Inventories;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Reporting.Models;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IInventoryWeightCertModule : IApiAgreement
    {
        #region Get
        public Task<BinWeightCertModel> LoadTag(int id);
        public Task<InventoryWeightCert> LoadSingle(int id);
        #endregion

        #region Save
        /// <summary>
        /// Needs plant, run, site, crop year and inventory IDs along with the cert data, and
        /// returns a LivePlantResult that wraps an int.
        /// </summary>
        public Task<LivePlantResult<int>> SaveWeightCertExternalStamp(int plantID, int runID, int siteID, int cropYear, int inventoryID, InventoryWeightCertData weightCertData);
        #endregion

        #region Delete
        public Task Delete(int weightCertID);
        #endregion
    }
}
