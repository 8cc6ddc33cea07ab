/*
 * Declares one parameterless asynchronous load of irrigation districts.
 */
using ZENLARIX.Models.Read.Growers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IIrrigationDistrictModule : IApiAgreement
    {
        public Task<IEnumerable<IrrigationDistrict>> Load();
    }
}
