/*
 * Declares asynchronous grower operations. These cover filtered and single reads, positions,
 * estimates keyed by grower and crop year, and defaults. They also load an editable Write model
 * whose Save returns an int, and they retire, unretire, delete and handle imports.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Growers;
using ZENLARIX.Models.Write.Growers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IGrowerModule : IApiAgreement
    {
        #region Growers
        public Task<ZENLARIX.Models.Read.Growers.Grower> LoadSingle(int growerID);
        public Task<IEnumerable<ZENLARIX.Models.Read.Growers.Grower>> Load(GrowerFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active);
        /// <summary>
        /// The crop year is required; filters default to null and the retired status defaults to
        /// Active.
        /// </summary>
        public Task<IEnumerable<GrowerForSelection>> LoadForGrowerFieldVarietyTieredSelection(int cropYear, GrowerFilters filters = null, RetiredStatus retiredStatus = ZENLARIX.Models.RetiredStatus.Active);
        public Task<IEnumerable<CropYearPosition>> LoadGrowerPositions(int growerID);
        public Task<IEnumerable<ZENLARIX.Models.Read.Growers.GrowerEstimate>> LoadGrowerEstimates(int growerID, int cropYear);
        public Task<IEnumerable<GrowerDefaults>> LoadGrowerDefaults(GrowerFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active);
        public Task<ZENLARIX.Models.Write.Growers.Grower> LoadWriteable(int growerID);
        /// <summary>
        /// Returns an int, unlike SaveGrowerDefault and SaveGrowerEstimates, which return nothing.
        /// </summary>
        public Task<int> Save(ZENLARIX.Models.Write.Growers.Grower grower);
        public Task SaveGrowerDefault(GrowerDefault growerDefault);
        /// <summary>
        /// Takes a collection of estimates for one grower and crop year, the same pair that
        /// LoadGrowerEstimates reads by.
        /// </summary>
        public Task SaveGrowerEstimates(int growerID, int cropYear, IEnumerable<ZENLARIX.Models.Write.Growers.GrowerEstimate> estimates);
        public Task Retire(int growerID);
        public Task Unretire(int growerID);
        public Task Delete(int growerID, DeleteInfo deleteInfo);
        public Task<string> ImportRestrictions();
        public Task<IEnumerable<Models.Read.Importing.GrowerImportWrapper>> LoadAvailableForImport();

        #endregion
    }
}
