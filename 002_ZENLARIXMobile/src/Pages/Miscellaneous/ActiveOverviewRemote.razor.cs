/*
 * Shows one panel per active overview, with its description between a previous and a next button.
 * Each button sends RemotePreviousLayout or RemoteNextLayout for that overview's ID through the
 * active-overview API module. LoadData sets the title and fills Overviews. BuildRenderTree always
 * emits the style block but skips the panels while Overviews is null. The button handlers neither
 * reload nor change Overviews, so the panels look the same after a click.
 */
using ZENLARIX.Api;
using ZENLARIX.Mobile.Components;
using ZENLARIX.Mobile.Pages;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Color = MudBlazor.Color;
using Size = MudBlazor.Size;
using ZENLARIX.Mobile.Components.DataGrid;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Models.Read;
using ZENLARIX.Models.Read.ActiveOverviews;
using BriteLor.Properties;

namespace ZENLARIX.Mobile.Pages.Miscellaneous;

[Microsoft.AspNetCore.Components.Route("/Miscellaneous/ActiveOverviewRemote")]
public class ActiveOverviewRemote : StandardComponent
{
    /// <summary>
    /// SVG path markup given to MudIcon's Icon parameter on the left button; NextIcon below serves
    /// the right button the same way.
    /// </summary>
    private const string PreviousIcon = "<path d=\"M14 7l-5 5 5 5V7z\"/><path d=\"M24 0v24H0V0h24z\" fill=\"none\"/>";
    private const string NextIcon = "<path d=\"M10 17l5-5-5-5v10z\"/><path d=\"M0 24V0h24v24H0z\" fill=\"none\"/>";

    public IEnumerable<ActiveOverview>? Overviews { get; set; }

    #region Layout

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Added before the null check, so the overview-screen class, which fixes each panel at
        // 150px high with a dark background, is in place on every render.
        builder.AddMarkupContent(0, "<style>\n    .overview-screen {\n        height: 150px;\n        background-color:#444;\n        color: white;\n    }\n</style>");
        if (Overviews == null)
            return;

        builder.OpenElement(1, "div");
        builder.AddAttribute(2, "class", "screen-grid");
        // Every pass reuses the same sequence numbers, which Blazor accepts for frames produced in
        // a loop. With no key set, panels are matched to overviews by position when the list
        // changes.
        foreach (ActiveOverview overview in Overviews)
        {
            builder.OpenComponent<MudPaper>(4);
            builder.AddComponentParameter(5, "Class", "overview-screen my-3 mx-2 d-flex");
            builder.AddComponentParameter(6, "Outlined", true);
            builder.AddComponentParameter(7, "ChildContent", (RenderFragment)(paper =>
            {
                paper.OpenComponent<MudGrid>(8);
                paper.AddComponentParameter(9, "Class", "flex-grow-1");
                paper.AddComponentParameter(10, "ChildContent", (RenderFragment)(grid =>
                {
                    grid.OpenComponent<MudItem>(11);
                    // The xs values of 2, 8 and 2 add up to MudGrid's 12 columns. Each button
                    // therefore takes a sixth of the panel width, and the description takes the
                    // remaining two thirds.
                    grid.AddComponentParameter(12, "xs", 2);
                    grid.AddComponentParameter(13, "Class", "d-flex");
                    grid.AddComponentParameter(14, "ChildContent", (RenderFragment)(item =>
                    {
                        item.OpenComponent<MudButton>(15);
                        // The lambda captures the loop variable overview. C# gives a foreach
                        // variable a fresh instance on each iteration, so every button sends the
                        // ID of its own panel.
                        item.AddComponentParameter(16, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Left(overview.ID)));
                        item.AddComponentParameter(17, "Color", Color.Primary);
                        item.AddComponentParameter(18, "Variant", Variant.Filled);
                        item.AddComponentParameter(19, "Class", "px-0 flex-grow-1");
                        // The px-0 class and min-width:0 let the button shrink to fit its narrow
                        // item instead of keeping a wider minimum size.
                        item.AddComponentParameter(20, "Style", "min-width:0");
                        item.AddComponentParameter(21, "FullWidth", true);
                        item.AddComponentParameter(22, "ChildContent", (RenderFragment)(button =>
                        {
                            button.OpenComponent<MudIcon>(23);
                            button.AddComponentParameter(24, "Size", Size.Large);
                            button.AddComponentParameter(25, "Icon", PreviousIcon);
                            button.CloseComponent();
                        }));
                        item.CloseComponent();
                    }));
                    grid.CloseComponent();

                    grid.OpenComponent<MudItem>(27);
                    grid.AddComponentParameter(28, "xs", 8);
                    grid.AddComponentParameter(29, "Class", "d-flex align-center justify-center");
                    grid.AddComponentParameter(30, "Style", "text-align:center");
                    grid.AddComponentParameter(31, "ChildContent", (RenderFragment)(item =>
                    {
                        item.OpenComponent<MudText>(32);
                        item.AddComponentParameter(33, "Class", "");
                        item.AddComponentParameter(34, "Typo", Typo.subtitle1);
                        item.AddComponentParameter(35, "ChildContent", (RenderFragment)(text => text.AddContent(36, overview.Description)));
                        item.CloseComponent();
                    }));
                    grid.CloseComponent();

                    grid.OpenComponent<MudItem>(38);
                    grid.AddComponentParameter(39, "xs", 2);
                    grid.AddComponentParameter(40, "Class", "d-flex");
                    grid.AddComponentParameter(41, "ChildContent", (RenderFragment)(item =>
                    {
                        item.OpenComponent<MudButton>(42);
                        item.AddComponentParameter(43, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Right(overview.ID)));
                        item.AddComponentParameter(44, "Color", Color.Primary);
                        item.AddComponentParameter(45, "Variant", Variant.Filled);
                        item.AddComponentParameter(46, "Class", "px-0 flex-grow-1");
                        item.AddComponentParameter(47, "Style", "min-width:0");
                        item.AddComponentParameter(48, "FullWidth", true);
                        item.AddComponentParameter(49, "ChildContent", (RenderFragment)(button =>
                        {
                            button.OpenComponent<MudIcon>(50);
                            button.AddComponentParameter(51, "Size", Size.Large);
                            button.AddComponentParameter(52, "Icon", NextIcon);
                            button.CloseComponent();
                        }));
                        item.CloseComponent();
                    }));
                    grid.CloseComponent();
                }));
                paper.CloseComponent();
            }));
            builder.CloseComponent();
        }
        builder.CloseElement();
    }

    #endregion

    #region Data Load

    protected override async Task LoadData()
    {
        SetPageTitle(Strings.ActiveOverview);
        Overviews = await ApiProvider.Get<IActiveOverviewModule>().Load();
    }

    /// <summary>
    /// Declared async void, so the click callback has no task to await. Exceptions from
    /// RemotePreviousLayout are caught and dropped here, which leaves the page unchanged when the
    /// call fails.
    /// </summary>
    public async void Left(int id)
    {
        try
        {
            await ApiProvider.Get<IActiveOverviewModule>().RemotePreviousLayout(id);
        }
        catch (Exception)
        {
            
        }
    }

    /// <summary>
    /// Mirror of Left for the next layout: same module, exceptions dropped the same way, and no
    /// refresh of Overviews afterwards.
    /// </summary>
    public async void Right(int id)
    {
        try
        {
            await ApiProvider.Get<IActiveOverviewModule>().RemoteNextLayout(id);
        }
        catch (Exception)
        {
            
        }
    }

    #endregion

    public override bool CanRefresh { get { return true; } }

}
