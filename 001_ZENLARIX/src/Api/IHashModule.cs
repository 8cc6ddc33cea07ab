/*
 * Declares one parameterless asynchronous load of HashEntry records.
 */
using ZENLARIX.Models.Read.Hash;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IHashModule : IApiAgreement
    {
        public Task<IEnumerable<HashEntry>> Load();
    }
}
