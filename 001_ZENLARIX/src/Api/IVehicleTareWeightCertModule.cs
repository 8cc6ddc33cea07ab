/*
 * Declares weight certificate operations for vehicle tares: tag and single reads by ID, lookup by
 * tare, generating an external stamp for a site that returns an int, attaching a scanned media
 * GUID, and deletion.
 */
using ZENLARIX.Reporting.Models;

namespace ZENLARIX.Api
{
    public interface IVehicleTareWeightCertModule : IApiAgreement
    {
        Task<VehicleTareWeightCertModel> LoadTag(int id);

        Task<Models.Read.Trucking.VehicleTareWeightCert> LoadSingle(int id);

        Task<Models.Read.Trucking.VehicleTareWeightCert> LoadWeightCertByVehicleTare(int vehicleTareID);

        Task<int> GenerateWeightCertExternalStamp(int siteID, Models.Read.Trucking.VehicleTareWeightCertData weightCertData);

        Task AttachWeightCertScanToVehicle(int vehicleWeightID, Guid mediaID);

        Task Delete(int weightCertID);
    }
}
