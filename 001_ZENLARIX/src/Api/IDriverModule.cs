/*
 * Declares driver calls: filtered listing, editing, saving with an optional photo, retiring,
 * unretiring, deleting, reading import restrictions and listing drivers available to import.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Importing;
using ZENLARIX.Models.Read.Trucking;
using ZENLARIX.Models.Write.Trucking;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IDriverModule : IApiAgreement
    {
        /// <summary>
        /// With no arguments, filters are null and only RetiredStatus.Active drivers are requested.
        /// </summary>
        Task<IEnumerable<ZENLARIX.Models.Read.Trucking.Driver>> Load(DriverFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active);
        Task<ZENLARIX.Models.Write.Trucking.Driver> LoadWriteable(int driverID);

        /// <summary>
        /// driverPhoto defaults to null, so the signature lets a driver be saved without a photo;
        /// Save returns an int.
        /// </summary>
        Task<int> Save(ZENLARIX.Models.Write.Trucking.Driver driver, ZENLARIX.Models.Read.Media driverPhoto = null);
        Task Retire(int driverID);
        Task Unretire(int driverID);

        Task Delete(int driverID, DeleteInfo deleteInfo);

        /// <summary>
        /// Import restrictions come back as a single string.
        /// </summary>
        Task<string> ImportRestrictions();
        Task<IEnumerable<DriverImportWrapper>> LoadAvailableForImport();
    }
}
