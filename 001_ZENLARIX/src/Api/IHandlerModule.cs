/*
 * Declares asynchronous handler operations. These cover filtered reads, lookups by grower, field,
 * variety and crop year or by bulk ID, and an editable Write model whose save returns an int. They
 * also retire, unretire and delete, load static handlers and check whether a custom handler can be
 * created.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Handlers;
using ZENLARIX.Models.Write.Handlers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IHandlerModule : IApiAgreement
    {
        #region Handlers
        public Task<IEnumerable<ZENLARIX.Models.Read.Handlers.Handler>> Load(HandlerFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active);
        /// <summary>
        /// All four keys are required, and there is no filter or retired-status option here.
        /// </summary>
        public Task<IEnumerable<ZENLARIX.Models.Read.Handlers.Handler>> LoadForMatchingLoads(int growerID, int fieldID, int varietyID, int cropYear);
        public Task<ZENLARIX.Models.Write.Handlers.Handler> LoadWriteable(int handlerID);
        /// <summary>
        /// The retired status defaults to Active, as in Load.
        /// </summary>
        public Task<IEnumerable<ZENLARIX.Models.Read.Handlers.Handler>> LoadAvailableForBulkLoad(int bulkID, RetiredStatus retiredStatus = RetiredStatus.Active);
        public Task<int> Save(ZENLARIX.Models.Write.Handlers.Handler handler);
        public Task Retire(int handlerID);
        public Task Unretire(int handlerID);
        public Task Delete(int handlerID, DeleteInfo deleteInfo);
        #endregion

        #region Static Handlers
        public Task<IEnumerable<StaticHandler>> LoadStaticHandlersAvailableForImport();
        public Task<StaticHandler> LoadStaticHandler(int staticHandlerID);
        public Task<IEnumerable<Models.Read.Importing.StaticHandlerImportWrapper>> LoadLegacyStaticHandlersAvailableForImport();
        public Task<bool> CanCreateCustomHandler();
        #endregion


    }
}
