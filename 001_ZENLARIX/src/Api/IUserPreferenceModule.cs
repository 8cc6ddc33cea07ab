/*
 * Declares string preferences stored by key, with each read supplying a fallback default value.
 */
namespace ZENLARIX.Api
{
    public interface IUserPreferenceModule : IApiAgreement
    {
        Task<string> Get(string key, string defaultValue);

        Task Set(string key, string value);
    }
}
