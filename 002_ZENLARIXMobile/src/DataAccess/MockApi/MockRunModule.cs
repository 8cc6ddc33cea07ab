/*
 * Implements IRunModule with three fixed demo runs, built once in the static constructor and kept
 * in a public static list. LoadRunWithDetails serves that list, optionally narrowed by an ID
 * filter, so run-detail screens have records to show. Because the list is a public static field,
 * every instance and any code that edits it share the same run objects.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Models.Read.Runs;
using ZENLARIX.Models.Write.Plants;

namespace ZENLARIX.Mobile.DataAccess.MockApi;

public class MockRunModule : IRunModule
{
    /// <summary>
    /// The static constructor fills this before any instance is created or any static member is
    /// first touched. It holds runs with IDs 1, 2 and 3.
    /// </summary>
    public static List<AdditionalRunDetails> DemoRunDetials;

    static MockRunModule()
    {
        var runs = new List<AdditionalRunDetails>();
        // StartDTS and EndDTS each read DateTime.Now during type initialization, so each demo
        // runtime has zero or near-zero length. The timestamps stay fixed for the life of the
        // process rather than tracking when a run is loaded.
        runs.Add(new AdditionalRunDetails
        {
            ID = 1,
            Runtimes = new List<Runtime> { new Runtime { StartDTS = DateTime.Now, EndDTS = DateTime.Now } },
            GrowerName = "Demo Grower",
            FieldName = "Demo Field",
            VarietyDescription = "NONPAREIL",
            PreferredRunProductTypeID = ProductType.Inshell,
            RunStatus = RunStatus.Locked,
            Turnout = (decimal)24.1
        });
        // Differs from the first run only in ID and Turnout (26.1 against 24.1), which lets lists
        // and comparisons show distinct rows.
        runs.Add(new AdditionalRunDetails
        {
            ID = 2,
            Runtimes = new List<Runtime> { new Runtime { StartDTS = DateTime.Now, EndDTS = DateTime.Now } },
            GrowerName = "Demo Grower",
            FieldName = "Demo Field",
            VarietyDescription = "NONPAREIL",
            PreferredRunProductTypeID = ProductType.Inshell,
            RunStatus = RunStatus.Locked,
            Turnout = (decimal)26.1
        });
        // Third run, turnout 21.1; together with 24.1 and 26.1 the three turnouts average about
        // 23.77.
        runs.Add(new AdditionalRunDetails
        {
            ID = 3,
            Runtimes = new List<Runtime> { new Runtime { StartDTS = DateTime.Now, EndDTS = DateTime.Now } },
            GrowerName = "Demo Grower",
            FieldName = "Demo Field",
            VarietyDescription = "NONPAREIL",
            PreferredRunProductTypeID = ProductType.Inshell,
            RunStatus = RunStatus.Locked,
            Turnout = (decimal)21.1
        });
        // The list is assigned only after all three entries are added, so the field goes from null
        // straight to the complete set.
        DemoRunDetials = runs;
    }
    public Task InvalidateRuns(IEnumerable<int> runIDs, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<ZENLARIX.Models.Read.Plants.Run>> Load(RunFilters? filters = null)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<ZENLARIX.Models.Read.Growers.Contract>> LoadContractsForRun(int runID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<ZENLARIX.Models.Read.Plants.RunAudit>> LoadRunAudits(int runID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<string>> LoadRunRestructureConflicts(ZENLARIX.Models.Write.Plants.RunRestructure runRestructure)
    {
        throw new NotImplementedException();
    }

    public Task<ZENLARIX.Models.Write.Plants.RunRestructure> LoadRunRestructureForEdit(int runID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<ZENLARIX.Models.Read.Plants.RunRestructure>> LoadRunRestructures(int runID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<ZENLARIX.Models.Read.Plants.RunValidation>> LoadRunsForValidation(RunFilters? filters = null)
    {
        throw new NotImplementedException();
    }

    public Task<ZENLARIX.Models.Read.Runs.RunState> LoadRunState(int runID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<AdditionalRunDetails>> LoadRunWithDetails(RunFilters? filters = null)
    {
        // A non-null filter ID selects runs with an equal ID: ID 2 returns one run, and ID 7
        // returns an empty sequence. A null filters object or a null ID falls through and returns
        // all three runs.
        if (filters?.ID != null)
        {
            // Where is deferred, so the comparison runs when the caller enumerates, against
            // whatever the static list holds at that moment.
            return Task.FromResult(DemoRunDetials.Where(x => x.ID == filters.ID).AsEnumerable());
        }
        return Task.FromResult(DemoRunDetials.AsEnumerable());
    }

    public Task<ZENLARIX.Models.Read.Plants.Run> LoadSingle(int runID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<ZENLARIX.Models.Write.Plants.Run> LoadWriteable(int runID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult<ZENLARIX.Models.Read.Plants.RunRestructureUpdateResult>> RestructureRun(ZENLARIX.Models.Write.Plants.RunRestructure runRestructure)
    {
        throw new NotImplementedException();
    }

    public Task<ZENLARIX.Models.Read.Plants.RunRestructureUpdateResult> RestructureRunHistoric(ZENLARIX.Models.Write.Plants.RunRestructure runRestructure)
    {
        throw new NotImplementedException();
    }

    public Task<LivePlantResult> UpdateRun(ZENLARIX.Models.Write.Plants.Run model)
    {
        throw new NotImplementedException();
    }

    public Task UpdateRunHistoric(ZENLARIX.Models.Write.Plants.Run model)
    {
        throw new NotImplementedException();
    }

    public Task ValidateRuns(IEnumerable<int> runIDs, int cropYear)
    {
        throw new NotImplementedException();
    }
}
