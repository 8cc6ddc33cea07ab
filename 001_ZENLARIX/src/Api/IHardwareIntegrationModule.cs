/*
 * Declares one call that passes a device ID and string data and returns a bool.
 */
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IHardwareIntegrationModule : IApiAgreement
    {
        public Task<bool> NotifyDataReceived(int hardwareDeviceID, string data);
    }
}
