using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Plants;

namespace ZENLARIX.Mobile.DataAccess.MockApi;

public class MockPlantModule : IPlantModule
{
    public static List<Plant> DemoPlants = new()
    {
        new()
        {
            // Only plant ID 1 exists here.
            ID = 1, Description = "Demo Plant"
        }
    };

    public Task<IEnumerable<Plant>> Load(PlantFilters plantFilters = null, RetiredStatus retiredStatus = RetiredStatus.NonRetired)
    {
        // The filters and retiredStatus are ignored. AsEnumerable wraps the same static list
        // without copying it.
        return Task.FromResult(DemoPlants.AsEnumerable());
    }
}
