/*
 * Declares carrier calls: filtered listing, loading an editable copy, saving, retiring,
 * unretiring, deleting and listing carriers available to import.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Importing;
using ZENLARIX.Models.Read.Trucking;
using ZENLARIX.Models.Write.Trucking;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface ICarrierModule : IApiAgreement
    {
        /// <summary>
        /// With no arguments, filters are null and only RetiredStatus.Active carriers are
        /// requested.
        /// </summary>
        Task<IEnumerable<ZENLARIX.Models.Read.Trucking.Carrier>> Load(CarrierFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active);
        Task<ZENLARIX.Models.Write.Trucking.Carrier> LoadWriteable(int carrierID);
        /// <summary>
        /// Save returns an int.
        /// </summary>
        Task<int> Save(ZENLARIX.Models.Write.Trucking.Carrier carrier);
        Task Retire(int carrierID);
        Task Unretire(int carrierID);

        Task Delete(int carrierID, DeleteInfo deleteInfo);
        /// <summary>
        /// Import candidates come back as CarrierImportWrapper items rather than carriers.
        /// </summary>
        Task<IEnumerable<CarrierImportWrapper>> LoadAvailableForImport();
    }
}
