/*
 * Supplies one demo field from memory for the field module interface. Load is the only member that
 * returns data, and it returns the shared DemoFields list whatever arguments are passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Growers;
using ZENLARIX.Models.Read.Importing;
using ZENLARIX.Models.Write.Growers;

namespace ZENLARIX.Mobile.DataAccess.MockApi
{
    public class MockFieldModule : IFieldModule
    {
        /// <summary>
        /// The single field keeps its IDs consistent: its ID and its information's FieldID are both
        /// 1, and CurrentFieldInformationID matches the nested information's ID of 1. GrowerID 1
        /// matches the demo grower's ID, so change these values together.
        /// </summary>
        public static List<ZENLARIX.Models.Read.Growers.Field> DemoFields = new List<ZENLARIX.Models.Read.Growers.Field>()
        {
            new ZENLARIX.Models.Read.Growers.Field()
            {
                // DateTime.Now.Year is read once, when the static list is first built. The crop
                // year then stays fixed for the life of the process even if the calendar year
                // changes, unlike the per-call value in the general-info module.
                ID = 1,
                GrowerID = 1,
                CurrentFieldInformationID = 1,
                CurrentFieldInformation = new ZENLARIX.Models.Read.Growers.FieldInformation()
                {
                    ID = 1,
                    FieldID = 1,
                    CropYear = DateTime.Now.Year,
                    Name = "Demo Field",
                    FarmingTypeID = FarmingType.Conventional
                }
            }
        };
        public Task Delete(int fieldID, DeleteInfo deleteInfo)
        {
            throw new NotImplementedException();
        }
        public Task<int> Import(ZENLARIX.Models.Write.Growers.Field field, IEnumerable<ZENLARIX.Models.Write.Growers.Planting> plantings)
        {
            throw new NotImplementedException();
        }
        public Task<string> ImportRestrictions()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Filters and retiredStatus are ignored, and the shared list is returned as it is, not
        /// copied.
        /// </summary>
        public Task<IEnumerable<ZENLARIX.Models.Read.Growers.Field>> Load(FieldFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active)
        {
            return Task.FromResult(DemoFields.AsEnumerable());
        }
        public Task<IEnumerable<FieldImportWrapper>> LoadAvailableForImport()
        {
            throw new NotImplementedException();
        }
        public Task<IEnumerable<FieldWithPlantings>> LoadWithPlantings(FieldFilters filters = null, RetiredStatus retiredStatus = RetiredStatus.Active)
        {
            throw new NotImplementedException();
        }
        public Task<ZENLARIX.Models.Write.Growers.Field> LoadWriteable(int fieldID)
        {
            throw new NotImplementedException();
        }
        public Task Retire(int fieldID)
        {
            throw new NotImplementedException();
        }
        public Task<int> Save(ZENLARIX.Models.Write.Growers.Field model)
        {
            throw new NotImplementedException();
        }
        public Task Unretire(int fieldID)
        {
            throw new NotImplementedException();
        }
    }
}
