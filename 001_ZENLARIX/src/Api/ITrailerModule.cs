/*
 * Declares trailer operations: reads defaulting to active trailers, writable load, save returning
 * an int, retire, unretire, delete, a check against retired trailers, import candidates and tare
 * records.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Api
{
    public interface ITrailerModule : IApiAgreement
    {
        Task<IEnumerable<Models.Read.Trucking.Trailer>> Load(TrailerFilters? filters = null, RetiredStatus retiredStatus = RetiredStatus.Active);

        Task<Models.Write.Trucking.Trailer> LoadWriteable(int trailerID);

        /// <summary>
        /// Both last-used lookups take a trailer ID and return one read model, one for receiving
        /// and one for outbound.
        /// </summary>
        Task<Models.Read.Trucking.Trailer> LoadReceivingFrontTrailerLastUsedRearTrailer(int trailerID);

        Task<Models.Read.Trucking.Trailer> LoadOutboundFrontTrailerLastUsedRearTrailer(int trailerID);

        Task<int> Save(Models.Write.Trucking.Trailer trailer);

        Task Retire(int trailerID);

        Task Unretire(int trailerID);

        /// <summary>
        /// Takes the whole write model rather than an ID and returns a bool.
        /// </summary>
        Task<bool> RetiredTrailerConfilct(Models.Write.Trucking.Trailer trailer);

        Task Delete(int trailerID, DeleteInfo deleteInfo);

        Task<IEnumerable<Models.Read.Importing.TrailerImportWrapper>> LoadAvailableForImport();

        Task<IEnumerable<Models.Read.Trucking.TrailerTareRecord>> LoadTrailerTares(RetiredStatus retiredStatus = RetiredStatus.Active);
    }
}
