/*
 * Generates DynamicLoadReportHandler reports over one FullSearchLoad and inspects the single Table
 * in the detail section. The detail theory checks, per orientation, the header subreport,
 * landscape flag and page-info position. It also checks the table's columns, row groups, sort,
 * cell expressions and totals row. The summary case checks the layout where the grouped column and
 * summed column remain.
 */
using Telerik.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Reporting;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Reporting.Reports.Loads;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

/// <summary>DynamicReportHandler: the table it builds from the user's columns and groups.</summary>
public class DynamicReportTests
{
    /// <summary>Load, grower and net weight columns (net weight summed), grouped by grower with a footer.</summary>
    static ReportGenerationSettings Settings(ReportOrientation orientation, ReportStyle style = ReportStyle.Detail) => new()
    {
        ReportOrientation = orientation,
        ReportStyle = style,
        ReportColumns = [Column("LoadIdentifier", null), Column("GrowerName", null), Column("NetWeightLbs", "SumFunction")],
        ReportGroups = [new ReportGroup { OrderID = 1, PropertyName = "GrowerName", HeaderDescription = "Grower", ShowGroupFooter = true }],
    };

    /// <summary>
    /// Each column uses its property name as header text, left alignment and width 1.5.
    /// </summary>
    static ReportColumn Column(string property, string aggregate) =>
        new() { PropertyName = property, HeaderDescription = property, AggregateFunction = aggregate, TextAlignment = "Left", ReportColumnWidth = 1.5 };

    /// <summary>Generates a dynamic report over one search model and returns it with the table it added.</summary>
    public static async Task<(Report Report, Table Table)> Generate(Type handler, object model, ReportGenerationSettings settings = null)
    {
        // Build gets the model wrapped in a one-item array as the report's data.
        var built = Build(handler, [new[] { model }]);
        // Both properties are set by name on the handler type, so any handler exposing them can be
        // passed in.
        handler.GetProperty("Sorts")!.SetValue(built, new List<Tuple<string, SortDirection>> { new("GrowerName", SortDirection.Asc) });
        handler.GetProperty("ReportGenerationSettings")!.SetValue(built, settings ?? Settings(ReportOrientation.Portrait));
        var report = await built.GenerateReport("Loads");
        // The detail section must hold exactly one item, and it must be a Table.
        return (report, Assert.IsType<Table>(Assert.Single(report.Items.FindItem(typeof(DetailSection)).Items)));
    }

    /// <summary>
    /// The expression text of the text box in a body cell; the cast throws if the cell holds
    /// another item type.
    /// </summary>
    static string Value(Table table, int row, int column) => ((TextBox)table.Body[row, column].ReportItem).Value;

    [Theory]
    [InlineData(ReportOrientation.Portrait, "ReportHeader", 5.5)]
    [InlineData(ReportOrientation.Landscape, "ReportHeaderLandscape", 8)]
    [InlineData(ReportOrientation.LandscapeLegal, "ReportHeaderLandscapeLegal", 11)]
    public async Task DetailTableHasTheChosenColumnsTheGroupAndATotalsRow(ReportOrientation orientation, string header, double footerX)
    {
        var (report, table) = await Generate(typeof(DynamicLoadReportHandler), new ZENLARIX.Models.Read.Loads.FullSearchLoad(), Settings(orientation));

        var subReport = Assert.IsType<SubReport>(Assert.Single(report.Items.Find("headerSubreport", true)));
        Assert.Equal(header, Type.GetType(((TypeReportSource)subReport.ReportSource).TypeName)?.Name);
        Assert.Equal("Loads", Assert.Single((List<ReportHeaderInformation>)subReport.DataSource).Title);
        Assert.Equal(orientation != ReportOrientation.Portrait, report.PageSettings.Landscape);
        // Precision 3 rounds both values to three decimals before they are compared.
        Assert.Equal(footerX, report.Items.Find("pageInfoTextBox", true).Cast<TextBox>().Single().Location.X.Value, 3);

        // GrowerName has no column of its own in detail style; it appears through the group row
        // instead.
        Assert.Equal(["LoadIdentifierColumn", "NetWeightLbsColumn"], table.ColumnGroups.Select(x => x.Name));
        // The grower group comes first, then a footer grouping that carries the totals.
        Assert.Equal(["GrowerNameGroup", "TableFooterGrouping"], table.RowGroups.Select(x => x.Name));
        Assert.Equal("=Fields.GrowerName", table.RowGroups[0].Groupings.Single().Expression);
        Assert.Equal("=Fields.GrowerName", table.Sortings.Single().Expression);
        // Row 0 is the group row showing the grower, and row 1 is the detail row with load and net
        // weight.
        Assert.Equal(["=Fields.GrowerName", "=Fields.LoadIdentifier", "=Fields.NetWeightLbs"], [Value(table, 0, 0), Value(table, 1, 0), Value(table, 1, 1)]);
        // The totals row is the last body row, however many rows the group adds above it.
        var totals = table.Body.Rows.Count - 1;
        Assert.Equal(["Report Totals:", "=Sum(Fields.NetWeightLbs)"], [Value(table, totals, 0), Value(table, totals, 1)]);
    }

    [Fact]
    public async Task SummaryTableKeepsTheGroupAndAggregatedColumnsWithTotalsSpanningTheGroupColumn()
    {
        var (_, table) = await Generate(typeof(DynamicLoadReportHandler), new ZENLARIX.Models.Read.Loads.FullSearchLoad(), Settings(ReportOrientation.Portrait, ReportStyle.Summary));

        // In summary style, the grouped column becomes the first column and LoadIdentifier, which
        // has no aggregate, is dropped.
        Assert.Equal(["GrowerNameColumn", "NetWeightLbsColumn"], table.ColumnGroups.Select(x => x.Name));
        // The cell beside the header of the group row exists but is hidden.
        Assert.False(table.Body[0, 1].ReportItem.Visible);
        Assert.Equal(["=Fields.GrowerName", "=Sum(Fields.NetWeightLbs)"], [Value(table, 1, 0), Value(table, 1, 1)]);
        // Row 1 holds the per-grower sum, and row 2 the report totals.
        Assert.Equal(["Report Totals:", "=Sum(Fields.NetWeightLbs)"], [Value(table, 2, 0), Value(table, 2, 1)]);
        Assert.Equal(1, table.Body[2, 0].ColumnSpan);
    }
}
