/*
 * Declares USDA certificate operations: filtered reads, writable load, save returning an int and
 * delete by ID. Import data is looked up by handler, certificate and crop year, certificate images
 * are fetched by media GUID, and import links are updated.
 */
using ZENLARIX.Models.Write.USDA;

namespace ZENLARIX.Api
{
    public interface IUSDAModule : IApiAgreement
    {
        Task<IEnumerable<Models.Read.USDA.USDACertificate>> Load(USDAFilters? filters = null);

        Task<USDACertificate> LoadWriteable(int usdaCertificateID);

        Task<IEnumerable<Models.Read.USDA.USDAImport>> LoadUSDAImports(int cropYear);

        /// <summary>
        /// Both import lookups may return null, as their nullable return types allow.
        /// </summary>
        Task<Models.Read.USDA.USDACertificateImport?> LoadHandlerUSDAInfo(int handlerID, int certificateID, int cropYear);

        Task<Models.Read.USDA.USDACertificateImport?> LoadUSDAInventoryImportByID(int handlerID, int certificateID, int cropYear);

        Task<byte[]> LoadUSDAImportCertImage(int handlerID, int cropYear, Guid mediaID);

        Task UpdateDataExchangeALUSDAImports(int handlerID, int handlerUSDAID, int? HullerUSDAID, bool IsManuallyImported, int cropYear);

        Task<int> Save(USDACertificate model);

        Task Delete(int usdaCertificateID);
    }
}
