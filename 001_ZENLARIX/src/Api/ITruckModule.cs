/*
 * Declares truck operations: reads defaulting to active trucks, writable load, save returning an
 * int, retire, unretire, delete, import restrictions and candidates, tare records, and a check
 * against retired trucks.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Api
{
    public interface ITruckModule : IApiAgreement
    {
        Task<IEnumerable<Models.Read.Trucking.Truck>> Load(TruckFilters? filters = null, RetiredStatus retiredStatus = RetiredStatus.Active);

        Task<Models.Write.Trucking.Truck> LoadWriteable(int truckID);

        /// <summary>
        /// Both last-used lookups are keyed by driver ID, not truck ID, and return one read model.
        /// </summary>
        Task<Models.Read.Trucking.Truck> LoadIncomingDriverLastUsedTruck(int driverID);

        Task<Models.Read.Trucking.Truck> LoadOutboundDriverLastUsedTruck(int driverID);

        Task<int> Save(Models.Write.Trucking.Truck truck);

        Task Retire(int truckID);

        Task Unretire(int truckID);

        Task Delete(int truckID, DeleteInfo deleteInfo);

        /// <summary>
        /// Restrictions come back as a single string, not a model.
        /// </summary>
        Task<string> ImportRestrictions();

        Task<IEnumerable<Models.Read.Importing.TruckImportWrapper>> LoadAvailableForImport();

        Task<IEnumerable<Models.Read.Trucking.TruckTareRecord>> LoadTruckTares(RetiredStatus retiredStatus = RetiredStatus.Active);

        Task<bool> RetiredTruckConflict(Models.Write.Trucking.Truck truck);
    }
}
