/*
 * Implements IVarietyModule with one demo variety, built in the static constructor and kept in a
 * public static list. Load returns that list, so screens that list varieties have a single entry
 * to show. The list is shared by every instance.
 */
using ZENLARIX.Api;
using ZENLARIX.Models.Read.Growers;
using ZENLARIX.Models.Read.Varieties;
using ZENLARIX.Models.Write.Varieties;

namespace ZENLARIX.Mobile.DataAccess.MockApi;

public class MockVarietyModule : IVarietyModule
{
    /// <summary>
    /// Holds one entry with StaticVarietyID 1. Because it is a public static field, any change to
    /// it is seen by every caller of Load.
    /// </summary>
    public static List<ZENLARIX.Models.Read.Varieties.Variety> DemoVarieties;
    static MockVarietyModule()
    {
        // One int value feeds both default percentages, so the demo variety's crackout and turnout
        // defaults are both 1.
        var demoVarietyPercentage = 1;
        DemoVarieties = new List<ZENLARIX.Models.Read.Varieties.Variety>
        {
            new ZENLARIX.Models.Read.Varieties.Variety {
                StaticVarietyID = 1,
                Description = "NONPAREIL",
                AlternateDescription = "DV",
                DefaultCrackoutPercentage = demoVarietyPercentage,
                DefaultTurnoutPercentage = demoVarietyPercentage
            }
        };
    }
    public Task Delete(int id)
    {
        throw new NotImplementedException();
    }

    public Task ImportVarieties(IEnumerable<int> staticVarietyIDs)
    {
        throw new NotImplementedException();
    }

    public Task ImportVarietiesWithDefaultValues(IEnumerable<VarietyImport> varieties)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// AsEnumerable returns the list itself rather than a copy, so the caller enumerates the live
    /// static list.
    /// </summary>
    public Task<IEnumerable<ZENLARIX.Models.Read.Varieties.Variety>> Load()
    {
        return Task.FromResult(DemoVarieties.AsEnumerable());
    }

    public Task<IEnumerable<VarietyImportWrapper>> LoadAvailableForImport()
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<ZENLARIX.Models.Write.Varieties.Variety>> LoadForEdit()
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<ZENLARIX.Models.Read.Varieties.Variety>> LoadOnlineVarieties()
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<PossibleVariety>> LoadPossibleStaticVarieties(int growerID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<ZENLARIX.Models.Read.Varieties.Variety> LoadSingle(int staticVarietyID)
    {
        throw new NotImplementedException();
    }

    public Task Update(ZENLARIX.Models.Write.Varieties.Variety model)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<PossibleVariety>> LoadPossibleStaticVarietiesForHash(int inventoryID, int cropYear)
    {
        throw new NotImplementedException();
    }
}
