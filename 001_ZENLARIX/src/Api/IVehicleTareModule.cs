/*
 * Declares vehicle tare operations: generating a tare at a site with an optional weight cert ID,
 * retiring a tare, and deleting one.
 */
using ZENLARIX.Models; 
using ZENLARIX.Models.Write.Trucking;

namespace ZENLARIX.Api
{
    public interface IVehicleTareModule : IApiAgreement
    {
        Task GenerateTare(VehicleTare model, int siteID, int? weightCertID = null);

        Task RetireTare(int tareID);

        Task DeleteTare(int tareID, DeleteInfo deleteInfo);
    }
}
