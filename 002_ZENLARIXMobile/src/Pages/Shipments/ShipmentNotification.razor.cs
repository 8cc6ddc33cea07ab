/*
 * Lists handlers with inventory available for shipping, showing meat, inshell and total quantities
 * per handler in a sortable, filterable grid. LoadData fills AvailableHandlerBins from the
 * inventory API, BuildRenderTree draws the grid only once that collection is set, and selecting a
 * row calls RowClicked, which navigates to the bin details page for that handler's ID.
 */
using System.Linq.Expressions;
using BriteLor.Properties;
using ZENLARIX.Api;
using ZENLARIX.Mobile.Components;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Models.Read.ActiveOverviews.DataModels;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace ZENLARIX.Mobile.Pages.Shipments;

[Route("/Shipments/ShipmentNotification")]
public class ShipmentNotification : StandardComponent
{
    #region Variables
    /// <summary>
    /// Declared non-nullable but starts out null; the null check in BuildRenderTree relies on that
    /// to skip rendering until the first load.
    /// </summary>
    public IEnumerable<HandlerInventoryAvailableForShipping> AvailableHandlerBins { get; set; }
    #endregion

    #region Rendering
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (AvailableHandlerBins != null)
        {
            builder.OpenComponent<MudDataGrid<HandlerInventoryAvailableForShipping>>(0);
            builder.AddComponentParameter(1, "Items", AvailableHandlerBins);
            builder.AddComponentParameter(2, "Hover", true);
            builder.AddComponentParameter(3, "SelectedItemChanged", EventCallback.Factory.Create<HandlerInventoryAvailableForShipping>(this, RowClicked));
            builder.AddComponentParameter(4, "FixedHeader", true);
            builder.AddComponentParameter(5, "Height", "calc(100vh - 5.4em)");
            // Sequence numbers 7 to 10 continue the outer numbering, with each column's own
            // numbers isolated inside the region RenderColumn opens.
            builder.AddComponentParameter(6, "Columns", (RenderFragment)(columns =>
            {
                RenderColumn(columns, 7, f => f.HandlerName, Strings.Handler);
                RenderColumn(columns, 8, f => f.InventoryMeatsQuantity, Strings.Meat);
                RenderColumn(columns, 9, f => f.InventoryInshellQuantity, Strings.Inshell);
                RenderColumn(columns, 10, f => f.InventoryTotalQuantity, Strings.Total);
            }));
            builder.CloseComponent();
        }
    }

    private static void RenderColumn<TProperty>(RenderTreeBuilder builder, int sequence, Expression<Func<HandlerInventoryAvailableForShipping, TProperty>> property, string title)
    {
        // The region lets every column reuse inner sequence numbers 0 to 4 without clashing.
        builder.OpenRegion(sequence);
        builder.OpenComponent<PropertyColumn<HandlerInventoryAvailableForShipping, TProperty>>(0);
        builder.AddComponentParameter(1, "Property", property);
        builder.AddComponentParameter(2, "Title", title);
        builder.AddComponentParameter(3, "Sortable", (bool?)true);
        builder.AddComponentParameter(4, "Filterable", (bool?)true);
        builder.CloseComponent();
        builder.CloseRegion();
    }
    #endregion

    #region Events
    public void RowClicked(HandlerInventoryAvailableForShipping model)
    {
        // The path carries the handler's ID, so the details page is keyed by handler rather than
        // by shipment.
        NavigationService.NavigateTo($"/Shipments/BinDetails/{model.HandlerID}");
    }
    #endregion

    #region Overrides
    protected override async Task LoadData()
    {
        SetPageTitle(Strings.BinsPendingShipment);

        // Each call replaces the collection with the latest response rather than merging it with
        // earlier results.
        AvailableHandlerBins = await ApiProvider.Get<IInventoryModule>().LoadHandlersAvailableInventoryDetails();
    }

    public override bool CanRefresh => true;
    #endregion
}
