/*
 * Declares field calls: editing, filtered listing with or without plantings, saving, retiring,
 * unretiring, deleting, and importing a field with its plantings.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Growers;
using ZENLARIX.Models.Write.Growers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IFieldModule : IApiAgreement
    {
        Task<ZENLARIX.Models.Write.Growers.Field> LoadWriteable(int fieldID);
        /// <summary>
        /// Both listings default to filters null and RetiredStatus.Active.
        /// </summary>
        Task<IEnumerable<ZENLARIX.Models.Read.Growers.Field>> Load(FieldFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active);
        Task<IEnumerable<FieldWithPlantings>> LoadWithPlantings(FieldFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active);

        /// <summary>
        /// Save returns an int.
        /// </summary>
        Task<int> Save(ZENLARIX.Models.Write.Growers.Field model);
        Task Retire(int fieldID);
        Task Unretire(int fieldID);

        Task Delete(int fieldID, DeleteInfo deleteInfo);


        Task<string> ImportRestrictions();
        Task<IEnumerable<ZENLARIX.Models.Read.Importing.FieldImportWrapper>> LoadAvailableForImport();
        /// <summary>
        /// Import sends the field together with its plantings in one call and returns an int.
        /// </summary>
        Task<int> Import(ZENLARIX.Models.Write.Growers.Field field, IEnumerable<ZENLARIX.Models.Write.Growers.Planting> plantings);

    }

}
