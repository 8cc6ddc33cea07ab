// Stand-in for the system's API server: the plants' live state. Each plant starts from the demo module's state; a
// change is applied as the app applies it (PlantState.ApplyPartialStatePatch) and sent to the plant's realtime groups.
using Microsoft.AspNetCore.SignalR;
using ZENLARIX.Api.GroupNames;
using ZENLARIX.Mobile.DataAccess.MockApi;
using ZENLARIX.Models.Read;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.SignalR;

namespace ZENLARIX.Server;

public class PlantStates(IHubContext<MainHub, IMainHubClient> hub)
{
    private readonly Dictionary<int, PlantState> states = new();
    private readonly SemaphoreSlim mutex = new(1);

    public async Task<PlantState> Load(int plantID)
    {
        await mutex.WaitAsync();
        try
        {
            return await LoadUnlocked(plantID);
        }
        finally
        {
            mutex.Release();
        }
    }

    private async Task<PlantState> LoadUnlocked(int plantID) => states.TryGetValue(plantID, out var state)
        ? state
        : states[plantID] = await new MockPlantManagementModule().LoadPlantState(plantID);

    public async Task<PlantState> Change(int plantID, PartialPlantState change)
    {
        await mutex.WaitAsync();
        try
        {
            var state = await LoadUnlocked(plantID);
            change.SynchronizationCount = state.SynchronizationCount + 1;
            state = states[plantID] = PlantState.ApplyPartialStatePatch(state, change);
            await hub.Clients.Group(PlantManagement.PartialRefresh(plantID)).NotifyGroupEvent(PlantManagement.PartialRefresh(plantID), change);
            await hub.Clients.Group(PlantManagement.Refresh(plantID))
                .NotifyGroupEvent(PlantManagement.Refresh(plantID), new RealtimeInfo { SynchronizationCount = state.SynchronizationCount });
            return state;
        }
        finally
        {
            mutex.Release();
        }
    }
}
