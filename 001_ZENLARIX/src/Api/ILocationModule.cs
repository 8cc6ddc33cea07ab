/*
 * Declares reads of cities, states, countries and counties, plus a filtered load of locations for
 * editing.
 */
using ZENLARIX.Models.Read.Locations;
using ZENLARIX.Models.Write.Identities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface ILocationModule : IApiAgreement
    {
        public Task<IEnumerable<City>> LoadCities();

        public Task<IEnumerable<State>> LoadStates();

        public Task<IEnumerable<Country>> LoadCountries();

        public Task<IEnumerable<County>> LoadCounties(CountyFilters filters = null);

        /// <summary>
        /// Filters are required here, while the county filters default to null.
        /// </summary>
        public Task<IEnumerable<Location>> LoadForEdit(LocationFilters filters);

    }
}
