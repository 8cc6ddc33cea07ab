/*
 * Serves area reads from a fixed in-memory list instead of the API: Load returns the two entries
 * in DemoAreas, and each other member of IAreaModule throws NotImplementedException when called.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Areas;

namespace ZENLARIX.Mobile.DataAccess.MockApi
{
    public class MockAreaModule : IAreaModule, IApiAgreement
    {
        public Task Delete(int areaID, DeleteInfo deleteInfo)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Both arguments are ignored, so any filter or retired status gives the same two areas,
        /// with IDs 1 and 2. DemoAreas is public and shared, so adding to or removing from it
        /// changes what later calls return.
        /// </summary>
        public Task<IEnumerable<Area>> Load(AreaFilters? areaFilters = null, RetiredStatus retiredStatus = RetiredStatus.Active)
        {
            return Task.FromResult(DemoAreas.AsEnumerable());
        }
        public static List<Area> DemoAreas = new()
        {
            new Area(){ ID = 1, Description = "Demo Area1" },
            new Area(){ ID = 2, Description = "Demo Area2" }
        };

        public Task<IEnumerable<AreaColumn>> LoadAreaColumns()
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<AreaRow>> LoadAreaRows()
        {
            throw new NotImplementedException();
        }

        public Task<Area> LoadSingle(int ID)
        {
            throw new NotImplementedException();
        }

        public Task<Models.Write.Areas.Area> LoadWriteable(int areaID)
        {
            throw new NotImplementedException();
        }

        public Task Retire(int areaID)
        {
            throw new NotImplementedException();
        }

        public Task Save(Models.Write.Areas.Area area)
        {
            throw new NotImplementedException();
        }

        public Task Unretire(int areaID)
        {
            throw new NotImplementedException();
        }
    }
}
