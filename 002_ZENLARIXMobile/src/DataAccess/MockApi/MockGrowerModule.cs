/*
 * Provides one in-memory demo grower for the grower module interface. Load returns the DemoGrowers
 * list whatever filters or retired status are given, and no other member returns data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Growers;
using ZENLARIX.Models.Read.Identities;
using ZENLARIX.Models.Read.Importing;
using ZENLARIX.Models.Write.Growers;

namespace ZENLARIX.Mobile.DataAccess.MockApi
{
    public class MockGrowerModule : IGrowerModule
    {
        /// <summary>
        /// Unlike the other demo lists in these modules, this one is private, so only Load exposes
        /// it. It is still static and therefore shared by all instances. It holds one grower with
        /// ID 1, the ID that the demo field's GrowerID points to.
        /// </summary>
        private static List<ZENLARIX.Models.Read.Growers.Grower> DemoGrowers = new List<ZENLARIX.Models.Read.Growers.Grower>()
        {
            new ZENLARIX.Models.Read.Growers.Grower()
            {
                // CurrentGrowerInformationID equals the nested information's ID (both 1), and the
                // information's GrowerID equals the grower's ID, so code that follows these links
                // finds a match. CropYear is taken from DateTime.Now.Year once, when the type
                // initializes.
                ID = 1,
                CurrentGrowerInformationID = 1,
                CurrentGrowerInformation = new ZENLARIX.Models.Read.Growers.GrowerInformation()
                {
                    ID = 1,
                    GrowerID = 1,
                    CropYear = DateTime.Now.Year,
                    Identification = new Identification()
                    {
                        ID = 1,
                        FName = "Demo",
                        LName = "Grower",
                        CompanyName = "Demo Company",
                        Name = "Demo Grower"
                    }
                }
            }
        };
        public Task Delete(int growerID, DeleteInfo deleteInfo)
        {
            throw new NotImplementedException();
        }
        public Task<string> ImportRestrictions()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Filters and retiredStatus have no effect. The result is the private list itself seen as
        /// IEnumerable, so a caller that casts it back to a List can still change it for every
        /// later call.
        /// </summary>
        public Task<IEnumerable<ZENLARIX.Models.Read.Growers.Grower>> Load(GrowerFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active)
        {
            return Task.FromResult(DemoGrowers.AsEnumerable());
        }
        public Task<IEnumerable<GrowerImportWrapper>> LoadAvailableForImport()
        {
            throw new NotImplementedException();
        }
        public Task<IEnumerable<GrowerForSelection>> LoadForGrowerFieldVarietyTieredSelection(int cropYear, GrowerFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active)
        {
            throw new NotImplementedException();
        }
        public Task<IEnumerable<GrowerDefaults>> LoadGrowerDefaults(GrowerFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active)
        {
            throw new NotImplementedException();
        }
        public Task<IEnumerable<ZENLARIX.Models.Read.Growers.GrowerEstimate>> LoadGrowerEstimates(int growerID, int cropYear)
        {
            throw new NotImplementedException();
        }
        public Task<IEnumerable<CropYearPosition>> LoadGrowerPositions(int growerID)
        {
            throw new NotImplementedException();
        }
        public Task<ZENLARIX.Models.Read.Growers.Grower> LoadSingle(int growerID)
        {
            throw new NotImplementedException();
        }
        public Task<ZENLARIX.Models.Write.Growers.Grower> LoadWriteable(int growerID)
        {
            throw new NotImplementedException();
        }
        public Task Retire(int growerID)
        {
            throw new NotImplementedException();
        }
        public Task<int> Save(ZENLARIX.Models.Write.Growers.Grower grower)
        {
            throw new NotImplementedException();
        }
        public Task SaveGrowerDefault(GrowerDefault growerDefault)
        {
            throw new NotImplementedException();
        }
        public Task SaveGrowerEstimates(int growerID, int cropYear, IEnumerable<ZENLARIX.Models.Write.Growers.GrowerEstimate> estimates)
        {
            throw new NotImplementedException();
        }
        public Task Unretire(int growerID)
        {
            throw new NotImplementedException();
        }
    }
}
