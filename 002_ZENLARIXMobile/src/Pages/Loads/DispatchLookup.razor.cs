/*
 * Shows pending loads as a read-only grid with columns for dispatch date, grower, truck plate and
 * the front and rear trailer plates. LoadData sets the page title and fills Dispatches from the
 * pending-load API module. BuildRenderTree reads that collection and renders nothing while it is
 * still null, so the grid first appears once the load has finished. CanRefresh returns true.
 */
using ZENLARIX.Api;
using ZENLARIX.Mobile.Components.DataGrid;
using ZENLARIX.Mobile.Components;
using ZENLARIX.Mobile.Pages;
using System.Collections.Frozen;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Models.Read.PendingLoads;
using BriteLor.Properties;

namespace ZENLARIX.Mobile.Pages.Loads;

[Microsoft.AspNetCore.Components.Route("/Loads/DispatchLookup")]
public class DispatchLookup : StandardComponent
{
    /// <summary>
    /// Null until LoadData completes. BuildRenderTree takes null to mean not loaded yet and emits
    /// no markup, while an empty collection still renders the grid with its headers.
    /// </summary>
    public IEnumerable<PendingLoad>? Dispatches { get; set; }

    #region Layout
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (Dispatches == null)
            return;

        builder.OpenComponent<MudDataGrid<PendingLoad>>(0);
        builder.AddComponentParameter(1, "Items", Dispatches);
        builder.AddComponentParameter(2, "Striped", true);
        builder.AddComponentParameter(3, "FixedHeader", true);
        builder.AddComponentParameter(4, "Height", "calc(100vh - 5.2em);");
        // The lambda is cast to RenderFragment so the grid gets a delegate of the type its Columns
        // parameter expects. The column frames are written into whatever builder MudDataGrid
        // passes when it renders that fragment.
        builder.AddComponentParameter(5, "Columns", (RenderFragment)(columns =>
        {
            columns.OpenComponent<DateTimeColumn<PendingLoad>>(6);
            // Because f has no declared type, the lambda needs this cast to become an expression
            // tree that can travel through the object-typed parameter to the column.
            columns.AddComponentParameter(7, "Property", (Expression<Func<PendingLoad, DateTimeOffset?>>)(f => f.DispatchDateTime));
            columns.AddComponentParameter(8, "Title", Strings.Date);
            columns.CloseComponent();

            columns.OpenComponent<PropertyColumn<PendingLoad, string>>(10);
            columns.AddComponentParameter(11, "Property", (Expression<Func<PendingLoad, string>>)(f => f.GrowerName));
            columns.AddComponentParameter(12, "Title", Strings.Grower);
            columns.CloseComponent();

            columns.OpenComponent<PropertyColumn<PendingLoad, string>>(14);
            columns.AddComponentParameter(15, "Property", (Expression<Func<PendingLoad, string>>)(f => f.DispatchTruckPlate));
            columns.AddComponentParameter(16, "Title", Strings.Truck);
            columns.CloseComponent();

            columns.OpenComponent<PropertyColumn<PendingLoad, string>>(18);
            columns.AddComponentParameter(19, "Property", (Expression<Func<PendingLoad, string>>)(f => f.ReceivingFrontTrailerPlate));
            columns.AddComponentParameter(20, "Title", Strings.FrontTrailer);
            columns.CloseComponent();

            columns.OpenComponent<PropertyColumn<PendingLoad, string>>(22);
            columns.AddComponentParameter(23, "Property", (Expression<Func<PendingLoad, string>>)(f => f.ReceivingRearTrailerPlate));
            columns.AddComponentParameter(24, "Title", Strings.RearTrailer);
            columns.CloseComponent();
        }));
        builder.CloseComponent();
    }
    #endregion

    #region Data Load
    protected override async Task LoadData()
    {
        SetPageTitle(Strings.DispatchLookup);
        Dispatches = await ApiProvider.Get<IPendingLoadModule>().Load();
    }

    #endregion

    public override bool CanRefresh { get { return true; } }

}
