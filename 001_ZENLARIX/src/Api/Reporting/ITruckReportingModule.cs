/*
 * Declares truck report reads: the predetermined tare report keyed by a vehicle identifier with
 * filters defaulting to null, and owners and license plates as strings.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Api.Reporting
{
    public interface ITruckReportingModule : IApiAgreement
    {
        Task<IEnumerable<ZENLARIX.Reporting.Models.Truck.TruckReportModel>> LoadPredeterminedTaresReport(VehicleIdentifier vehicleIdentifier, TruckReportFilters? filters = null);

        Task<IEnumerable<string>> LoadTruckOwners();

        Task<IEnumerable<string>> LoadTruckLicensePlates();
    }
}
