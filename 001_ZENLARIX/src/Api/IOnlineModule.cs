/*
 * Declares one asynchronous call that returns a DateTime from the server.
 */
using System;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IOnlineModule : IApiAgreement
    {
        public Task<DateTime> GetOnlineServerDTS();
    }
}
