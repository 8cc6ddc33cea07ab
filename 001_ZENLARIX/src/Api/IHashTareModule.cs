/*
 * Declares asynchronous lookups by ID of a hash tare and of its reporting tag model.
 */
using ZENLARIX.Models.Read.Hash;
using ZENLARIX.Reporting.Models;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IHashTareModule : IApiAgreement
    {
        public Task<HashTare> LoadSingle(int id);
        public Task<HashTareTagModel> LoadHashTareTag(int id);
    }
}
