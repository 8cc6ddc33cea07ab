/*
 * Round-trips one SavedReportModel through Serialize and Deserialize and compares the result by
 * type, by value and as JSON. The filter list covers every concrete Filter subclass twice: once
 * from the filled samples and once freshly constructed, so unset lists are tested alongside set
 * values.
 */
using System.Text.Json;
using ZENLARIX.Models;
using ZENLARIX.Reporting;
using ZENLARIX.Reporting.Filtering;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Parameterizing;
using ZENLARIX.Reporting.Parameterizing.Parameters;
using ZENLARIX.Reporting.Reports.Dispatch;
using static ZENLARIX.Tests.Reporting.ReportKit;
using ReadSavedReport = ZENLARIX.Models.Read.Reporting.SavedReport;

namespace ZENLARIX.Tests.Reporting;

/// <summary>A saved report stores its handler type, filters and parameters as JSON and reads them back.</summary>
public class SavedReportTests
{
    [Fact]
    public void HandlerFiltersAndParametersComeBackEqualNullListsIncluded()
    {
        // Every filter type filled, then every filter type as new (its lists null).
        var filterTypes = typeof(Filter).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Filter)) && !t.IsAbstract).ToList();
        var model = new SavedReportModel
        {
            CLRType = typeof(DispatchReportHandler),
            ReportTitle = "Dispatch",
            Filters = [.. AllSamples, .. filterTypes.Select(t => (Filter)Activator.CreateInstance(t))],
            Parameters = [new VehicleIdentifierSortingParameter { VehicleIdentifier = VehicleIdentifier.LicensePlate }, new FieldVarietyGroupingParameter { Variety = true }, new FieldVarietyGroupingParameter()],
        };

        var saved = SavedReportModel.Serialize(model);
        var read = SavedReportModel.Deserialize(new ReadSavedReport { ID = 3, CLRType = saved.CLRType, ReportTitle = saved.ReportTitle, Filters = saved.Filters, Parameters = saved.Parameters });

        // This count only holds when AllSamples has exactly one entry per concrete filter type.
        Assert.Equal(filterTypes.Count * 2, model.Filters.Count());
        Assert.Equal((3, typeof(DispatchReportHandler), "Dispatch"), (read.ID, read.CLRType, read.ReportTitle));
        Assert.Equal(model.Filters.Select(x => x.GetType()), read.Filters.Select(x => x.GetType()));
        Assert.Equal(model.Parameters.Select(x => x.GetType()), read.Parameters.Select(x => x.GetType()));
        // Re-serializing the read objects with the same options must reproduce the stored strings
        // exactly, so nothing is dropped or altered in the round trip.
        Assert.Equal(saved.Filters, JsonSerializer.Serialize(read.Filters, FilterJsonSerialization.FilterSerializationOptions));
        Assert.Equal(saved.Parameters, JsonSerializer.Serialize(read.Parameters, ReportParameterJsonSerialization.ReportParameterSerializationOptions));
        // The last LoadIDFilter is the freshly constructed one, because fresh instances follow the
        // samples. Its LoadIDs must come back null rather than as an empty list.
        Assert.Equal((Year, "Organic", (List<int>)null), (read.Filters.OfType<CropYearFilter>().First().CropYear,
            read.Filters.OfType<EntitySelectionTagFilter>().First().Tags.Single().TagDefinitionName, read.Filters.OfType<LoadIDFilter>().Last().LoadIDs));
        Assert.DoesNotContain("TextualRepresentation", saved.Filters);
    }
}
