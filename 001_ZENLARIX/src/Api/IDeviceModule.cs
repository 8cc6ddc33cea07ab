/*
 * Declares device calls: filtered listing, editing and saving, reading the assigned truck scale
 * and temperature logs, getting the current device, and linking or unlinking devices.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Read;
using ZENLARIX.Models.Read.Scales;
using ZENLARIX.Models.Read.Users;
using ZENLARIX.Models.Write.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IDeviceModule : IApiAgreement
    {
        /// <summary>
        /// Passing no filters sends null.
        /// </summary>
        Task<IEnumerable<ZENLARIX.Models.Read.Users.Device>> Load(DeviceFilters filters = null);
        Task<Models.Write.Users.Device> LoadWriteable(int deviceID);

        Task<ZENLARIX.Models.Read.Scales.Scale> LoadAssignedTruckScale(int deviceID);
        Task<IEnumerable<DeviceTemperatureLog>> LoadTemperatureLogs();

        /// <summary>
        /// Takes no ID.
        /// </summary>
        Task<ZENLARIX.Models.Read.Users.Device> GetCurrentDevice();
        Task Save(Models.Write.Users.Device model);

        /// <summary>
        /// Linking takes a nonce and the user's password and returns a string.
        /// </summary>
        Task<string> LinkNewDevice(string nonce, string userPassword);
        /// <summary>
        /// Unlinking takes only the device ID and returns nothing.
        /// </summary>
        Task UnlinkDevice(int deviceID);
    }
}
