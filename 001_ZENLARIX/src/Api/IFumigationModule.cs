/*
 * Declares asynchronous fumigant and fumigation-batch operations. Filtered reads return Read
 * models, while editing loads a Write model by ID and saves it back. Fumigants can also be retired
 * and unretired, and both kinds are deleted with a DeleteInfo.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Fumigation;
using ZENLARIX.Models.Write.Fumigation;
using System.Collections.Generic;
using System.Threading.Tasks;
using WriteFumigant = ZENLARIX.Models.Write.Fumigation.Fumigant;

namespace ZENLARIX.Api
{
    public interface IFumigationModule : IApiAgreement
    {
        #region Fumigants
        /// <summary>
        /// Filters default to null and the retired status defaults to Active.
        /// </summary>
        public Task<IEnumerable<ZENLARIX.Models.Read.Fumigation.Fumigant>> LoadFumigants(FumigantFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active);
        public Task<WriteFumigant> LoadWriteableFumigant(int id);
        public Task SaveFumigant(WriteFumigant model);
        public Task DeleteFumigant(int id, DeleteInfo deleteInfo);
        public Task RetireFumigant(int id);
        public Task UnretireFumigant(int id);
        #endregion

        #region Fumigations
        /// <summary>
        /// Unlike fumigants, batches take no RetiredStatus, and filters default to null.
        /// </summary>
        public Task<IEnumerable<ZENLARIX.Models.Read.Fumigation.FumigationBatch>> LoadFumigations(FumigationFilters filters = null);
        public Task<ZENLARIX.Models.Write.Fumigation.FumigationBatch> LoadWriteableFumigation(int id);
        public Task SaveFumigationBatch(ZENLARIX.Models.Write.Fumigation.FumigationBatch model);
        public Task DeleteFumigationBatch(int fumigationBatchID, DeleteInfo deleteInfo);
        #endregion
    }
}
