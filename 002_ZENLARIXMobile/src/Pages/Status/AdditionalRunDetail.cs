/*
 * Shows the details of one run, chosen by the RunID route value, as a page built directly with
 * RenderTreeBuilder calls instead of Razor markup. LoadData fetches the run's details and its bins
 * through the API modules and stores them in Details and Bins. BuildRenderTree emits only the
 * shared style block until Details is set, then nests BuildContent, which lays out a header with a
 * notes button, two label/value tables and a grid of bins. The row, cell and column helpers wrap
 * their output in regions, so each can number its own frames from zero whatever sequence the
 * caller passes.
 */
using System.Linq.Expressions;
using ZENLARIX.Api;
using ZENLARIX.Mobile.Components;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Models.Read.Inventories;
using ZENLARIX.Models.Read.Plants;
using BriteLor.Properties;
using BriteLor.Utilities;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Color = MudBlazor.Color;
using ZENLARIX.Mobile.Components.DataGrid;

namespace ZENLARIX.Mobile.Pages.Status;

[Route("/status/additionalrundetail/{RunID:int}")]
public class AdditionalRunDetail : StandardComponent
{
    /// <summary>
    /// The table_header class is applied by AddHeaderCell and header_text by the page titles; font
    /// sizes grow with viewport width.
    /// </summary>
    private const string PageStyle = "<style>\n    .table_header {\n        padding-right: 1em;\n        width: 13vw;\n        white-space: nowrap;\n    }\n    tr {\n        font-size: calc(1rem + 0.4vw);\n    }\n    .header_text {\n        font-size: calc(1rem + 1.5vw);\n    }\n</style>";

    [Parameter]
    public int RunID { get; set; }

    /// <summary>
    /// Holds null until LoadData assigns it, and is handed straight to the bins grid as its Items.
    /// </summary>
    public IEnumerable<Inventory> Bins { get; set; } = null!;

    public AdditionalRunDetails Details { get; set; } = null!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Details stays null before loading and also when no run matched, since LoadData uses
        // SingleOrDefault; in both cases only the style block renders.
        if (Details != null)
        {
            builder.OpenComponent<MudContainer>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(container =>
            {
                container.OpenComponent<MudStack>(0);
                container.AddAttribute(1, "ChildContent", (RenderFragment)BuildContent);
                container.CloseComponent();
            }));
            builder.CloseComponent();
        }

        // Sits outside the null check, so the CSS classes exist on every render.
        builder.AddMarkupContent(2, PageStyle);
    }

    private void BuildContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudStack>(0);
        builder.AddComponentParameter(1, "Row", true);
        builder.AddComponentParameter(2, "Justify", (Justify?)Justify.SpaceBetween);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)BuildHeader);
        builder.CloseComponent();

        builder.OpenComponent<MudPaper>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(paper =>
        {
            paper.OpenComponent<MudStack>(0);
            paper.AddComponentParameter(1, "Class", "d-flex flex-wrap pa-2");
            paper.AddComponentParameter(2, "Row", true);
            paper.AddComponentParameter(3, "Spacing", 5);
            paper.AddAttribute(4, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<MudSimpleTable>(0);
                stack.AddComponentParameter(1, "Elevation", 0);
                stack.AddAttribute(2, "ChildContent", (RenderFragment)BuildRunTable);
                stack.CloseComponent();

                stack.OpenComponent<MudSimpleTable>(3);
                stack.AddComponentParameter(4, "Elevation", 0);
                stack.AddAttribute(5, "ChildContent", (RenderFragment)BuildWeightTable);
                stack.CloseComponent();
            }));
            paper.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudDivider>(6);
        builder.CloseComponent();

        builder.OpenComponent<MudText>(7);
        builder.AddComponentParameter(8, "Class", "header_text");
        builder.AddComponentParameter(9, "Align", Align.Center);
        builder.AddAttribute(10, "ChildContent", (RenderFragment)(text => text.AddContent(0, Strings.Bins)));
        builder.CloseComponent();

        builder.OpenComponent<MudDataGrid<Inventory>>(11);
        builder.AddComponentParameter(12, "Items", Bins);
        builder.AddComponentParameter(13, "FixedHeader", true);
        // The fixed height keeps the header and tables above in view while the grid scrolls its
        // own rows under a fixed header.
        builder.AddComponentParameter(14, "Height", "calc(100vh - 20em)");
        builder.AddAttribute(15, "Columns", (RenderFragment)BuildBinColumns);
        builder.CloseComponent();
    }

    private void BuildHeader(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudText>(0);
        builder.AddComponentParameter(1, "Class", "header_text");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddContent(0, Strings.RunDetails)));
        builder.CloseComponent();

        builder.OpenComponent<MudButton>(3);
        // Because the callback is created with this component as receiver, the page re-renders
        // after ViewNotesClicked completes.
        builder.AddComponentParameter(4, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewNotesClicked));
        builder.AddComponentParameter(5, "Variant", Variant.Filled);
        builder.AddComponentParameter(6, "Color", Color.Primary);
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(text => text.AddContent(0, "View Notes")));
        builder.CloseComponent();
    }

    private void BuildRunTable(RenderTreeBuilder builder)
    {
        // Each row gets its own outer sequence, 0 to 6, and AddDetailRow numbers its inner frames
        // inside a region.
        AddDetailRow(builder, 0, Strings.ID, Details.ID);
        AddDetailRow(builder, 1, Strings.StartDate, Details.StartDTS.DateTime);
        // EndDTS is nullable, so a run with no end date gets a row with an empty value cell.
        AddDetailRow(builder, 2, Strings.EndDate, Details.EndDTS?.DateTime);
        AddDetailRow(builder, 3, Strings.BinCount, Details.BinCount);
        AddDetailRow(builder, 4, Strings.Grower, Details.GrowerName);
        AddDetailRow(builder, 5, Strings.Field, Details.FieldName);
        AddDetailRow(builder, 6, Strings.Variety, Details.VarietyDescription);
    }

    private void BuildWeightTable(RenderTreeBuilder builder)
    {
        AddDetailRow(builder, 0, Strings.Type, Details.PreferredRunProductTypeDescription);
        // The " lbs" text is passed as headerSuffix, so it is attached to the label rather than
        // the number. Math.Round with no mode rounds halves to even, so 1234.5 shows as 1234.
        AddDetailRow(builder, 1, Strings.TotalLoadWt, Math.Round(Details.TotalLoadWeightLbs), " lbs");
        AddDetailRow(builder, 2, Strings.TotalMeatWt, Math.Round(Details.TotalMeatWeightLbs), " lbs");

        // Built by hand instead of with AddDetailRow because a style element sits between the
        // header and value cells. It defines the turnout_text color from the enum description of
        // TurnoutColor.
        builder.OpenElement(3, "tr");
        AddHeaderCell(builder, 4, Strings.TurnoutPercentage);
        builder.OpenElement(5, "style");
        builder.AddMarkupContent(6, "\n                                .turnout_text\n                                {\n                                    color:");
        builder.AddContent(7, Details.TurnoutColor.GetEnumDescription());
        builder.AddMarkupContent(8, ";\n                                }\n                            ");
        builder.CloseElement();
        // Rounded to one decimal place, so 42.37 shows as 42.4. The turnout_text class picks up
        // the color rule emitted just above.
        AddValueCell(builder, 9, Math.Round(Details.Turnout, 1), "turnout_text");
        builder.CloseElement();
    }

    private void BuildBinColumns(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PropertyColumn<Inventory, string>>(0);
        // The ID column uses a plain PropertyColumn on the string DisplayID. The three weight
        // columns below use WeightColumn over nullable decimals.
        builder.AddComponentParameter(1, "Property", (Expression<Func<Inventory, string>>)(f => f.DisplayID));
        builder.AddComponentParameter(2, "Title", Strings.ID);
        builder.CloseComponent();

        AddWeightColumn(builder, 3, f => f.GrossWeightLbs, Strings.GrossWeight);
        AddWeightColumn(builder, 4, f => f.TareWeightLbs, Strings.TareWeight);
        AddWeightColumn(builder, 5, f => f.NetWeightLbs, Strings.NetWeight);
    }

    private static void AddWeightColumn(RenderTreeBuilder builder, int sequence, Expression<Func<Inventory, decimal?>> property, string title)
    {
        // The region lets the component frames inside restart at 0, so repeated calls with
        // different outer sequences do not clash.
        builder.OpenRegion(sequence);
        builder.OpenComponent<WeightColumn<Inventory>>(0);
        builder.AddComponentParameter(1, "Property", property);
        builder.AddComponentParameter(2, "Title", title);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    private static void AddDetailRow(RenderTreeBuilder builder, int sequence, string header, object? value, string? headerSuffix = null)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "tr");
        // The optional suffix is passed through to the header cell. Value cells never receive one.
        AddHeaderCell(builder, 1, header, headerSuffix);
        AddValueCell(builder, 2, value);
        builder.CloseElement();
        builder.CloseRegion();
    }

    private static void AddHeaderCell(RenderTreeBuilder builder, int sequence, string header, string? suffix = null)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "td");
        builder.AddAttribute(1, "class", "table_header");
        builder.OpenComponent<MudText>(2);
        // The suffix is added as separate content right after the label, so "Total" with " lbs"
        // reads as one label. A divider is drawn under it.
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(text =>
        {
            text.AddContent(0, header);
            if (suffix != null)
            {
                text.AddContent(1, suffix);
            }
        }));
        builder.CloseComponent();
        builder.OpenComponent<MudDivider>(4);
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseRegion();
    }

    private static void AddValueCell(RenderTreeBuilder builder, int sequence, object? value, string? cssClass = null)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "td");
        builder.OpenComponent<MudText>(1);
        // Class is set only when a class is given, so plain values keep MudText's default styling.
        // Skipping sequence 2 is allowed because sequence numbers only need to increase.
        if (cssClass != null)
        {
            builder.AddComponentParameter(2, "Class", cssClass);
        }
        // The lambda captures value, which is written out when MudText renders its child content.
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(text => text.AddContent(0, value)));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseRegion();
    }

    protected override async Task LoadData()
    {
        // The title is set before either API call, so it shows the run number even while loading.
        SetPageTitle(string.Format(Strings.RunIDDetails, RunID));
        IEnumerable<AdditionalRunDetails> _details = await ApiProvider.Get<IRunModule>().LoadRunWithDetails(new RunFilters()
        {
            ID = RunID
        });
        // SingleOrDefault yields null when no run matches and throws when more than one does. The
        // null-forgiving operator only silences the compiler, so the null check in BuildRenderTree
        // is what handles a missing run.
        Details = _details.SingleOrDefault()!;

        // Bins are loaded after the details, one call after the other, using the same RunID as the
        // filter.
        Bins = await ApiProvider.Get<IInventoryModule>().Load(new InventoryFilters()
        {
            RunID = RunID,
        });
    }

    private async Task ViewNotesClicked()
    {
        // The notes dialog is keyed by the run table constant and this RunID, so it lists the
        // notes attached to this run.
        DialogParameters<Notes.ViewNotes> parameters = new()
        {
            {
                x => x.NoteParameter,
                new Notes.NotesParameter(ZENLARIX.Models.TableConstants.Run, RunID)
            }
        };

        DialogOptions options = new()
        {
            FullScreen = true,
            MaxWidth = MaxWidth.ExtraExtraLarge,
            NoHeader = true,
        };

        // The formatted title is passed, but NoHeader in the options hides the dialog's header
        // bar.
        await DialogService.ShowAsync<Notes.ViewNotes>(string.Format(Strings.RunIDNotes, RunID), parameters, options);
    }
}
