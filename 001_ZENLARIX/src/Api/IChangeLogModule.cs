/*
 * Declares one call that loads change log entries for a module identified by a string.
 */
using ZENLARIX.Models.Read;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IChangeLogModule : IApiAgreement
    {
        Task<IEnumerable<ChangeLogEntry>> LoadChanges(string moduleID);
    }
}
