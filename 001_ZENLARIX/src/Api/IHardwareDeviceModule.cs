/*
 * Declares asynchronous hardware device reads, loading an editable Write model, a save that
 * returns an int, and delete with a DeleteInfo.
 */
using ZENLARIX.Models.Read.HardwareDevices;
using System.Collections.Generic;
using System.Threading.Tasks;
using WriteHardwareDevice = ZENLARIX.Models.Write.HardwareDevices.HardwareDevice;

namespace ZENLARIX.Api
{
    public interface IHardwareDeviceModule : IApiAgreement
    {
        #region Get
        public Task<IEnumerable<HardwareDevice>> Load();
        public Task<WriteHardwareDevice> LoadWriteable(int hardwareDeviceID);
        #endregion

        #region Save

        public Task<int> Save(WriteHardwareDevice hardwareDevice);
        public Task Delete(int hardwareDeviceID, DeleteInfo deleteInfo);
        #endregion
    }
}
