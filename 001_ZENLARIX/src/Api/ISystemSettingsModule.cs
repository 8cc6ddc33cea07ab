/*
 * Declares system setting access: one or many string values keyed by the SystemSetting alias, a
 * setting's raw bytes, loading the writable settings model, saving it together with site write
 * models, and reading server culture information.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Read;
using ZENLARIX.Models.Write;
using SystemSetting = ZENLARIX.Models.SystemSetting;

namespace ZENLARIX.Api
{
    public interface ISystemSettingsModule : IApiAgreement
    {
        Task<string> LoadSettingValue(SystemSetting setting);

        Task<Dictionary<SystemSetting, string>> LoadSettingValues(IEnumerable<SystemSetting> settings);

        Task<byte[]> LoadSettingBytes(SystemSetting setting);

        Task<SystemSettings> LoadWritable();

        Task Save(SystemSettings model, IEnumerable<Models.Write.Site> sites);

        Task<CustomCultureInfo> LoadServerCultureInformation();
    }
}
