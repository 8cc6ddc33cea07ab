/*
 * Declares variety operations: reads of all, one or online varieties, editable models, import
 * candidates, two import paths, update and delete, plus lookups of possible static varieties
 * within a crop year.
 */
using ZENLARIX.Models.Read.Growers;
using ZENLARIX.Models.Write.Varieties;

namespace ZENLARIX.Api
{
    public interface IVarietyModule : IApiAgreement
    {
        Task<IEnumerable<Models.Read.Varieties.Variety>> Load();

        Task<Models.Read.Varieties.Variety> LoadSingle(int staticVarietyID);

        Task<IEnumerable<Models.Read.Varieties.Variety>> LoadOnlineVarieties();

        Task<IEnumerable<Variety>> LoadForEdit();

        Task<IEnumerable<VarietyImportWrapper>> LoadAvailableForImport();

        /// <summary>
        /// Imports by static variety ID only; the method below also supplies default values.
        /// </summary>
        Task ImportVarieties(IEnumerable<int> staticVarietyIDs);

        Task ImportVarietiesWithDefaultValues(IEnumerable<VarietyImport> varieties);

        Task Update(Variety model);

        Task Delete(int id);

        /// <summary>
        /// Both possible-variety lookups are scoped by crop year; the second takes an inventory ID
        /// in place of a grower ID.
        /// </summary>
        Task<IEnumerable<PossibleVariety>> LoadPossibleStaticVarieties(int growerID, int cropYear);

        Task<IEnumerable<PossibleVariety>> LoadPossibleStaticVarietiesForHash(int inventoryID, int cropYear);
    }
}
