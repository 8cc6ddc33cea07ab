/*
 * Supplies one fixed bulk record without calling the API: LoadSingle hands back DemoBulk, and
 * every other member of IBulkModule throws NotImplementedException.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Bulk;

namespace ZENLARIX.Mobile.DataAccess.MockApi
{
    public class MockBulkModule : IBulkModule, IApiAgreement
    {
        public Task Delete(int id, DeleteInfo deleteInfo)
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<Bulk>> Load(BulkFilters? filters = null)
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<BulkInventory>> LoadBulkInventories(int bulkID)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Built once when the type is first used, so CropYear keeps the year read from the clock
        /// at that moment for the life of the process. Both trailers carry the same plate and
        /// number, and Status is AwaitingInventory.
        /// </summary>
        public static Bulk DemoBulk = new Bulk() { ID = 1, SiteID = 1, CropYear = DateTime.Now.Year, TruckLicensePlate = "ABC123", TruckMarkedNumber = "A1", IsLiveBulkShipment = false, FrontTrailerLicensePlate = "DEF234", FrontTrailerMarkedNumber = "B2", RearTrailerLicensePlate = "DEF234", RearTrailerMarkedNumber = "B2", Status = BulkStatus.AwaitingInventory };
        public Task<Reporting.Models.BulkTagModel> LoadBulkTag(int bulkID)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The id is ignored, so LoadSingle(1) and LoadSingle(99) return the same DemoBulk
        /// instance, and any edit a caller makes to it shows up in later calls.
        /// </summary>
        public Task<Bulk> LoadSingle(int id)
        {
            return Task.FromResult(DemoBulk);
        }

        public Task<Models.Write.Bulk.Bulk> LoadWriteable(int id)
        {
            throw new NotImplementedException();
        }

        public Task<int> SaveBulk(Models.Write.Bulk.Bulk model)
        {
            throw new NotImplementedException();
        }

        public Task SaveBulkGross(Models.Write.Bulk.BulkWeighOut model)
        {
            throw new NotImplementedException();
        }

        public Task SaveModifiedBulk(Models.Write.Bulk.ModifyBulk model)
        {
            throw new NotImplementedException();
        }
    }
}
