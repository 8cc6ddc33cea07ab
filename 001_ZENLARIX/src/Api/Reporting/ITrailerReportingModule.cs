/*
 * Declares trailer report reads: the predetermined tare report keyed by a vehicle identifier with
 * filters defaulting to null, and owners and license plates returned as string lists.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Api.Reporting
{
    public interface ITrailerReportingModule : IApiAgreement
    {
        Task<IEnumerable<ZENLARIX.Reporting.Models.Trailers.TrailerReportModel>> LoadPredeterminedTairesReport(VehicleIdentifier vehicleIdentifier, TrailerReportFilters? filters = null);

        Task<IEnumerable<string>> LoadTrailerOwners();

        Task<IEnumerable<string>> LoadTrailerLicensePlates();
    }
}
