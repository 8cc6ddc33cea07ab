using System.Collections;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using NSubstitute;
using Telerik.Reporting;
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Reporting;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Services;
using ZENLARIX.Utilities;
using ReportParameter = ZENLARIX.Reporting.Parameterizing.Parameters.ReportParameter;

namespace ZENLARIX.Tests.Reporting;

/// <summary>
/// Builds report handlers the way the server does (module first, then the four providers, then any
/// print-job ids), gives each the filters its [FilterBy] attributes declare, and reads back what
/// the report binds.
/// </summary>
public static class ReportKit
{
    public const int Year = 2024, SiteId = 2, PlantId = 3, GrowerId = 5, FieldId = 6, VarietyId = 8, HandlerId = 9, CarrierId = 10,
        LoadId = 11, RunId = 15, ScaleId = 19, FumigantId = 20, LotId = 21, DispatchGrowerId = 18;
    public static readonly DateTime From = new(2024, 3, 1), To = new(2024, 3, 31);
    public static SharedReportHeaderInformation Header => new() { HullerID = 7, HullerName = "Valley Hulling", Logo = "logo.png", CropYearString = "2024" };

    /// <summary>One sample of every filter type a handler may declare, holding the values above.</summary>
    static readonly Dictionary<Type, Func<Filter>> Samples = new()
    {
        [typeof(CropYearFilter)] = () => new CropYearFilter { CropYear = Year },
        [typeof(SiteFilter)] = () => new SiteFilter { SiteID = SiteId },
        [typeof(PlantFilter)] = () => new PlantFilter { PlantID = PlantId },
        [typeof(DateRangeFilter)] = () => new DateRangeFilter { StartDate = From, EndDate = To },
        [typeof(GrowerFilter)] = () => new GrowerFilter { GrowerID = GrowerId },
        [typeof(HandlerFilter)] = () => new HandlerFilter { HandlerID = HandlerId },
        [typeof(MultipleGrowerFieldFilter)] = () => new MultipleGrowerFieldFilter { SelectedGrowerIDsWithFieldIDs = [new GrowerFieldOptionFilter { GrowerID = GrowerId, FieldIDs = [FieldId] }] },
        [typeof(MultipleVarietyFilter)] = () => new MultipleVarietyFilter { SelectedVarieties = [Option(VarietyId)] },
        [typeof(MultipleHandlerFilter)] = () => new MultipleHandlerFilter { SelectedHandlers = [Option(HandlerId)] },
        [typeof(MultipleCarrierFilter)] = () => new MultipleCarrierFilter { SelectedCarriers = [Option(CarrierId)] },
        [typeof(LoadIDFilter)] = () => new LoadIDFilter { LoadIDs = [LoadId] },
        [typeof(LoadIDRangeFilter)] = () => new LoadIDRangeFilter { MinLoadID = 12, MaxLoadID = 13 },
        [typeof(LoadIdentifierFilter)] = () => new LoadIdentifierFilter { LoadIdentifiers = ["L-14"] },
        [typeof(RunIDFilter)] = () => new RunIDFilter { RunIDs = [RunId] },
        [typeof(RunIDRangeFilter)] = () => new RunIDRangeFilter { MinRunID = 16, MaxRunID = 17 },
        [typeof(EntitySelectionTagFilter)] = () => new EntitySelectionTagFilter { EntityType = TagEntityTypes.Grower, Tags = [new TagOption { TagDefinitionName = "Organic" }] },
        [typeof(DispatchGrowerFilter)] = () => new DispatchGrowerFilter { DispatchGrowerID = DispatchGrowerId },
        [typeof(DispatchStatusFilter)] = () => new DispatchStatusFilter { Statuses = new() { Pending = true } },
        [typeof(InventoryContainerTypeFilter)] = () => new InventoryContainerTypeFilter { InventoryContainerType = InventoryContainerType.WoodBin },
        [typeof(ProductTypeFilter)] = () => new ProductTypeFilter { ProductType = ProductType.Inshell },
        [typeof(ScaleFilter)] = () => new ScaleFilter { ScaleID = ScaleId },
        [typeof(FumigantFilter)] = () => new FumigantFilter { ID = FumigantId },
        [typeof(StockpileLotFilter)] = () => new StockpileLotFilter { ID = LotId },
        [typeof(StockpileInOutDateRangeFilter)] = () => new StockpileInOutDateRangeFilter { InStartDate = From, OutEndDate = To },
        [typeof(TruckLicensePlateFilter)] = () => new TruckLicensePlateFilter { SelectedLicensePlates = [Option(0, "TRK-1")] },
        [typeof(TrailerLicensePlateFilter)] = () => new TrailerLicensePlateFilter { SelectedLicensePlates = [Option(0, "TRL-1")] },
        [typeof(TruckOwnerFilter)] = () => new TruckOwnerFilter { SelectedTruckOwners = [Option(0, "Ann")] },
        [typeof(TrailerOwnerFilter)] = () => new TrailerOwnerFilter { SelectedTrailerOwners = [Option(0, "Ann")] },
    };

    /// <summary>A filled sample of every filter type the report menu can offer.</summary>
    public static IEnumerable<Filter> AllSamples => Samples.Values.Select(x => x());

    public static SimpleOption Option(int id, string description = null) => new() { ID = id, Description = description };

    /// <summary>The filters a handler declares with [FilterBy], one sample of each.</summary>
    public static List<Filter> FiltersFor(Type handler) =>
        handler.GetCustomAttributes<FilterByAttribute>().Select(a => Samples[a.FilterType]()).ToList();

    /// <summary>The handler built from the objects before the providers, the four providers, and those after.</summary>
    public static IReportHandler Build(Type handler, object[] before, params object[] after)
    {
        var culture = Substitute.For<ICultureProvider>();
        culture.GetCulture().Returns(CultureInfo.GetCultureInfo("en-US"));
        var weight = Substitute.For<IWeightUnitProvider>();
        weight.GetWeightUnit().Returns("lbs");
        var header = Substitute.For<ISharedReportHeaderInformationProvider>();
        header.GetSharedReportHeaderInformation().Returns(Header);
        var timeZone = Substitute.For<ITimeZoneProvider>();
        timeZone.GetTimeZone().Returns(TimeZoneInfo.Utc);
        return (IReportHandler)Activator.CreateInstance(handler, [.. before, culture, weight, header, timeZone, .. after]);
    }

    public static Task<Report> Generate(Type handler, object module, IEnumerable<ReportParameter> parameters = null) =>
        Build(handler, [module]).GenerateReport("Report", FiltersFor(handler), parameters);

    /// <summary>The rows bound to the report's single object data source (or the named one).</summary>
    public static List<object> Bound(Report report, string name = null) =>
        ((IEnumerable)report.GetDataSources().OfType<ObjectDataSource>().Single(x => name == null || x.Name == name).DataSource).Cast<object>().ToList();

    /// <summary>
    /// A filter-driven handler over a fake module whose loader returns two rows: the report binds
    /// exactly those rows, and the loader was called once with options matching <paramref name="expect"/>.
    /// </summary>
    public static async Task<Report> Check<TM, TF, TRow>(Type handler, Func<TM, TF, Task<IEnumerable<TRow>>> load, Expression<Predicate<TF>> expect,
        params ReportParameter[] parameters) where TM : class where TRow : new()
    {
        var module = Substitute.For<TM>();
        List<TRow> rows = [new(), new()];
        load(module, Arg.Any<TF>()).Returns(rows);
        var report = await Generate(handler, module, parameters);
        Assert.Equal(rows.Cast<object>(), Bound(report));
        await load(module.Received(1), Arg.Is(expect));
        return report;
    }

    /// <summary>A print job over a fake module: the loaded model becomes the report's data source.</summary>
    public static async Task<Report> Print<TM, TModel>(Type handler, Func<TM, Task<TModel>> load, params object[] ids) where TM : class where TModel : new()
    {
        var module = Substitute.For<TM>();
        var model = new TModel();
        load(module).Returns(model);
        var report = await Build(handler, [module], ids).GenerateReport("Tag");
        Assert.Same(model, report.DataSource);
        await load(module.Received(1));
        return report;
    }

    // Predicates on the options a module receives.
    public static bool Ids<T>(IEnumerable<T> ids, T id) => ids != null && ids.SequenceEqual([id]);
    public static bool Range(IEnumerable<DateRange> ranges) => ranges != null && ranges.Single() is { } r && r.StartDate == From && r.EndDate == To;
    public static bool Gfv(IEnumerable<GFVFiltrationValue> gfvs) => gfvs != null && gfvs.Single() is { GrowerID: GrowerId, FieldID: FieldId };
    public static bool Tags(IEnumerable<EntitySelectionTagFilter> tags) => tags != null && tags.Single().Tags.Single().TagDefinitionName == "Organic";
}
