/*
 * Provides canned temperature logs for device screens, while the other IDeviceModule members throw
 * NotImplementedException.
 */
using ZENLARIX.Api;
using ZENLARIX.Models.Read.Users;
using ZENLARIX.Models.Read.Scales;
using ZENLARIX.Models.Read;
using ZENLARIX.Models;
using Device = ZENLARIX.Models.Read.Users.Device;

namespace ZENLARIX.Mobile.DataAccess.MockApi
{
    public class MockDeviceModule : IDeviceModule, IApiAgreement
    {
        public Task<Device> GetCurrentDevice()
        {
            throw new NotImplementedException();
        }

        public Task<string> LinkNewDevice(string nonce, string userPassword)
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<Device>> Load(DeviceFilters? filters = null)
        {
            throw new NotImplementedException();
        }

        public Task<Scale> LoadAssignedTruckScale(int deviceID)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Holds one log for a device named Demo Device. Its timestamps are read from the clock
        /// once, when the type is first used. RecentTemp (60) differs from the single reading in
        /// Temperatures (70), so a view that shows both will show two different values.
        /// </summary>
        public static List<DeviceTemperatureLog> DemoTemperatureLogs = new() { new DeviceTemperatureLog() 
        { 
            DeviceName = "Demo Device", 
            RecentDTS = DateTime.Now, 
            Temperatures = new List<Temperature>() { new Temperature() { Temp = 70, DTS = DateTime.Now } }, 
            RecentTemp = 60 
        } 
        };
        /// <summary>
        /// Returns the shared list itself as a sequence, so every call sees the same entries,
        /// including any a caller adds to DemoTemperatureLogs.
        /// </summary>
        public Task<IEnumerable<DeviceTemperatureLog>> LoadTemperatureLogs()
        {
            return Task.FromResult(DemoTemperatureLogs.AsEnumerable());
        }

        public Task<Models.Write.Users.Device> LoadWriteable(int deviceID)
        {
            throw new NotImplementedException();
        }

        public Task Save(Models.Write.Users.Device model)
        {
            throw new NotImplementedException();
        }

        public Task UnlinkDevice(int deviceID)
        {
            throw new NotImplementedException();
        }
    }
}
