/*
 * Declares form preset calls: listing presets of a form type, saving a new one, overwriting one's
 * value by ID and deleting by ID.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Read;
using ZENLARIX.Models.Write;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IFormPresetModule : IApiAgreement
    {
        Task<IEnumerable<Models.Read.FormPreset>> Load(PresetFormType type);
        Task SavePreset(Models.Write.FormPreset model);
        /// <summary>
        /// Overwriting takes only a preset ID and a string value.
        /// </summary>
        Task OverwritePreset(int formPresetID, string value);
        Task DeletePreset(int id);
    }
}
