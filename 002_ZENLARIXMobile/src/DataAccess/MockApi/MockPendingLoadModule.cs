/*
 * Stands in for the pending-load API by keeping three sample loads in a public static list, which
 * the Load query hands back whatever filters are passed. The three dispatch times are read from
 * the clock during static initialization. They sit within moments of each other and do not move
 * afterwards. Because the list is static and returned by reference, any caller that changes it
 * alters what every later query sees.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.PendingLoads;
using ZENLARIX.Reporting.Models;

namespace ZENLARIX.Mobile.DataAccess.MockApi;
/// <summary>
/// Implements IPendingLoadModule, so code written against that interface can receive these sample
/// loads instead of server data.
/// </summary>
public class MockPendingLoadModule : IPendingLoadModule
{
    /// <summary>
    /// Three entries with the same grower and plates, which gives list screens several rows to
    /// render. No identifiers are set on them, so each keeps its property defaults.
    /// </summary>
    public static List<PendingLoad> DemoPendingLoads = new()
    {
            new PendingLoad
            {
                DispatchDateTime = DateTime.Now,
                GrowerName = "Demo Grower",
                DispatchTruckPlate = "ABC123",
                ReceivingFrontTrailerPlate = "DEF234",
                ReceivingRearTrailerPlate = "EFG345"
            },
            new PendingLoad
            {
                DispatchDateTime = DateTime.Now,
                GrowerName = "Demo Grower",
                DispatchTruckPlate = "ABC123",
                ReceivingFrontTrailerPlate = "DEF234",
                ReceivingRearTrailerPlate = "EFG345"
            },
            new PendingLoad
            {
                DispatchDateTime = DateTime.Now,
                GrowerName = "Demo Grower",
                DispatchTruckPlate = "ABC123",
                ReceivingFrontTrailerPlate = "DEF234",
                ReceivingRearTrailerPlate = "EFG345"
            },
        };

    public Task Delete(int pendingLoadID, DeleteInfo deleteInfo)
    {
        throw new NotImplementedException();
    }

    public Task<ZENLARIX.Models.Read.Loads.SplitLoadResult> GenerateAnomaliesForSplitLoad(ZENLARIX.Models.Write.Loads.Load frontLoad, ZENLARIX.Models.Write.Loads.Load rearLoad, int? frontWeightCertID = null, int? rearWeightCertID = null)
    {
        throw new NotImplementedException();
    }

    public Task<int> GenerateAnomaly(ZENLARIX.Models.Write.Loads.Load model, int? weightCertID = null)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Ignores filters, including null, and returns all three entries. AsEnumerable keeps the
    /// reference to the shared list rather than copying it, so edits made through a cast reach
    /// later calls.
    /// </summary>
    public Task<IEnumerable<PendingLoad>> Load(PendingLoadFilters? filters = null)
    {
        return Task.FromResult(DemoPendingLoads.AsEnumerable());
    }

    public Task<AnomalyTagModel> LoadAnomalyTag(int pendingLoadID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<DispatchTagModel> LoadDispatchTag(int pendingLoadID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<PreEntryTagModel> LoadPreEntryTag(int pendingLoadID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<string>> LoadUsedFieldTicketNumbers(int cropYear, PendingLoadType pendingLoadType, int? pendingLoadID = null)
    {
        throw new NotImplementedException();
    }

    public Task<ZENLARIX.Models.Write.PendingLoads.Dispatch> LoadWriteableDispatch(int dispatchID)
    {
        throw new NotImplementedException();
    }

    public Task<ZENLARIX.Models.Write.PendingLoads.PreEntry> LoadWriteablePreEntry(int preEntryID)
    {
        throw new NotImplementedException();
    }

    public Task<bool> PreEntryFieldTicketNumberDispatchConflict(string fieldTicketNumber, int? originDispatchID = null)
    {
        throw new NotImplementedException();
    }

    public Task<int> SaveDispatch(ZENLARIX.Models.Write.PendingLoads.PendingLoad model)
    {
        throw new NotImplementedException();
    }

    public Task SaveFieldTicketMedia(int pendingLoadID, Guid mediaID)
    {
        throw new NotImplementedException();
    }

    public Task<int> SavePreEntry(ZENLARIX.Models.Write.PendingLoads.PreEntry model)
    {
        throw new NotImplementedException();
    }
}
