/*
 * Declares sign-in by username, password, hardware ID and machine name, sign-in by refresh token,
 * and completion of a device link from a hash, nonce and device information.
 */
using ZENLARIX.Models.Read.Users;
using ZENLARIX.Models.Write;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IAuthenticationModule : IApiAgreement
    {
        Task<LoginResult> Login(string username, string password, string hardwareID, string machineName);
        Task<LoginResult> LoginViaToken(string refreshToken);
        Task<string> CompleteDeviceLink(string hash, string nonce, DeviceInformation deviceInfo);
    }
}
