/*
 * Declares asynchronous hash product type reads, both as a list and as a single item by ID. It
 * also loads a Write model by ID and saves it back.
 */
using ZENLARIX.Models.Read.Hash;
using ZENLARIX.Models.Write.Hash;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IHashProductTypeModule : IApiAgreement
    {
        public Task<IEnumerable<ZENLARIX.Models.Read.Hash.HashProductType>> Load();
        public Task<ZENLARIX.Models.Read.Hash.HashProductType> LoadSingle(int productTypeID);
        public Task<ZENLARIX.Models.Write.Hash.HashProductType> LoadWriteable(int productTypeID);
        public Task Save(ZENLARIX.Models.Write.Hash.HashProductType model);
    }
}
