/*
 * Supplies a fixed list of plants in place of a live API. Load always returns the one static demo
 * plant, and every other member throws NotImplementedException when called.
 */
using ZENLARIX.Api;
using ZENLARIX.Api.ClientModel;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Models.Read.ActiveOverviews.DataModels;

namespace ZENLARIX.Mobile.DataAccess.MockApi;

public class MockPlantModule : IPlantModule
{
    /// <summary>
    /// Public, static and mutable, so adding to or changing this list affects every instance and
    /// every later Load call.
    /// </summary>
    public static List<Plant> DemoPlants = new()
    {
        new()
        {
            ID = 1, Description = "Demo Plant"
        }
    };

    /// <summary>
    /// Ignores plantFilters and retiredStatus. AsEnumerable returns the same list typed as
    /// IEnumerable, so a caller that casts it back can modify DemoPlants.
    /// </summary>
    public Task<IEnumerable<Plant>> Load(PlantFilters plantFilters = null, RetiredStatus retiredStatus = RetiredStatus.Active)
    {
        return Task.FromResult(DemoPlants.AsEnumerable());
    }

    public Task Retire(int plantID)
    {
        throw new NotImplementedException();
    }

    public Task Unretire(int plantID)
    {
        throw new NotImplementedException();
    }

    public Task<Models.Read.Plants.Plant> LoadSingle(int plantID)
    {
        throw new NotImplementedException();
    }

    public Task<Models.Write.Plants.Plant> LoadWriteable(int plantID)
    {
        throw new NotImplementedException();
    }

    public Task Save(Models.Write.Plants.Plant plant)
    {
        throw new NotImplementedException();
    }

    public Task Delete(int plantID, DeleteInfo deleteInfo)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<Models.Write.Plants.PlantOutput>> LoadPlantOutputs(int plantID)
    {
        throw new NotImplementedException();
    }

    public Task<EstimatedSeasonEnd> LoadSeasonEndEstimates(DateTimeOffset? lbsPerHourSampleRangeStart = default, DateTimeOffset? lbsPerHourSampleRangeEnd = default)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<HourlyPlantProduction>> LoadHourlyPlantProduction(int interval = 5, int sampleSize = 15)
    {
        throw new NotImplementedException();
    }
}
