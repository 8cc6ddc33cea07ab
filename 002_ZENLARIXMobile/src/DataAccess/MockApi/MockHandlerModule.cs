/*
 * Implements the handler module interface with a single fixed static handler. LoadStaticHandler is
 * the only member that returns data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Handlers;
using ZENLARIX.Models.Read.Importing;
using ZENLARIX.Models.Write.Handlers;

namespace ZENLARIX.Mobile.DataAccess.MockApi
{
    public class MockHandlerModule : IHandlerModule
    {
        /// <summary>
        /// This handler is public and static, so the same object is shared program-wide, and IsALHP
        /// is set explicitly to false. Its ID of 1 matches the first handler ID used in the
        /// empty-container and inventory demo data.
        /// </summary>
        public static StaticHandler DemoStaticHandler = new StaticHandler
        {
            ID = 1,
            Name = "Handler 1",
            IsALHP = false,
        };
        public Task<bool> CanCreateCustomHandler()
        {
            throw new NotImplementedException();
        }
        public Task Delete(int handlerID, DeleteInfo deleteInfo)
        {
            throw new NotImplementedException();
        }
        public Task<IEnumerable<ZENLARIX.Models.Read.Handlers.Handler>> Load(HandlerFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active)
        {
            throw new NotImplementedException();
        }
        public Task<IEnumerable<ZENLARIX.Models.Read.Handlers.Handler>> LoadAvailableForBulkLoad(int bulkID, RetiredStatus retiredStatus = RetiredStatus.Active)
        {
            throw new NotImplementedException();
        }
        public Task<IEnumerable<ZENLARIX.Models.Read.Handlers.Handler>> LoadForMatchingLoads(int growerID, int fieldID, int varietyID, int cropYear)
        {
            throw new NotImplementedException();
        }
        public Task<IEnumerable<StaticHandlerImportWrapper>> LoadLegacyStaticHandlersAvailableForImport()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// The staticHandlerID argument is never read. Requests for ID 1, 7 or 0 all get the same
        /// DemoStaticHandler instance, so a caller that edits the result edits what every later
        /// call sees.
        /// </summary>
        public Task<StaticHandler> LoadStaticHandler(int staticHandlerID)
        {
            // Task.FromResult wraps the existing object in an already completed task, and no new
            // handler is built per call.
            return Task.FromResult(DemoStaticHandler);
        }
        public Task<IEnumerable<StaticHandler>> LoadStaticHandlersAvailableForImport()
        {
            throw new NotImplementedException();
        }
        public Task<ZENLARIX.Models.Write.Handlers.Handler> LoadWriteable(int handlerID)
        {
            throw new NotImplementedException();
        }
        public Task Retire(int handlerID)
        {
            throw new NotImplementedException();
        }
        public Task<int> Save(ZENLARIX.Models.Write.Handlers.Handler handler)
        {
            throw new NotImplementedException();
        }
        public Task Unretire(int handlerID)
        {
            throw new NotImplementedException();
        }
    }
}
