/*
 * Shows the outbound shipments for the current site and crop year as a sortable, filterable grid,
 * newest first, and opens a shipment's detail page when a row is selected. LoadData fetches the
 * list through the API and stores it in Shipments. BuildRenderTree draws nothing until that
 * property is set, then builds the grid with one column per field through RenderColumn. Selecting
 * a row raises RowClicked, which navigates using the shipment's ID.
 */
using System.Linq.Expressions;
using BriteLor.Properties;
using ZENLARIX.Api;
using ZENLARIX.Mobile.Components;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Models.Read.OutboundShipping;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace ZENLARIX.Mobile.Pages.Shipments;

[Route("/shipments/outgoingshipments")]
public class OutgoingShipments : StandardComponent
{
    #region Parameters
    #endregion

    #region Variables
    /// <summary>
    /// Null until LoadData assigns it, which is what keeps BuildRenderTree from emitting the grid
    /// before the first load.
    /// </summary>
    public IEnumerable<OutboundShipmentWithManifests>? Shipments { get; set; }
    #endregion

    #region Rendering
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (Shipments != null)
        {
            builder.OpenComponent<MudDataGrid<OutboundShipmentWithManifests>>(0);
            builder.AddComponentParameter(1, "Items", Shipments);
            // The callback is created with this component as receiver, so it runs in the
            // component's context when the grid's selected item changes.
            builder.AddComponentParameter(2, "SelectedItemChanged", EventCallback.Factory.Create<OutboundShipmentWithManifests>(this, RowClicked));
            builder.AddComponentParameter(3, "Hover", true);
            builder.AddComponentParameter(4, "RowStyle", "height: 5vmax;");
            builder.AddComponentParameter(5, "FixedHeader", true);
            builder.AddComponentParameter(6, "Height", "calc(100vh - 5.2em)");
            // Sequence numbers 8 to 11 continue the outer numbering; each RenderColumn call opens
            // its own region, so the inner numbers 0 to 4 it reuses do not collide between
            // columns.
            builder.AddComponentParameter(7, "Columns", (RenderFragment)(columns =>
            {
                RenderColumn(columns, 8, f => f.ID, Strings.ID);
                RenderColumn(columns, 9, f => f.InventoryCount, Strings.BinCount);
                RenderColumn(columns, 10, f => f.StatusDescription, Strings.Status);
                RenderColumn(columns, 11, f => f.HandlerNames, Strings.Handler);
            }));
            builder.CloseComponent();
        }
    }

    private static void RenderColumn<TProperty>(RenderTreeBuilder builder, int sequence, Expression<Func<OutboundShipmentWithManifests, TProperty>> property, string title)
    {
        // The region gives this column a fresh sequence scope, so the same fixed inner numbers can
        // be used for every column rendered.
        builder.OpenRegion(sequence);
        builder.OpenComponent<PropertyColumn<OutboundShipmentWithManifests, TProperty>>(0);
        builder.AddComponentParameter(1, "Property", property);
        builder.AddComponentParameter(2, "Title", title);
        builder.AddComponentParameter(3, "Sortable", (bool?)true);
        builder.AddComponentParameter(4, "Filterable", (bool?)true);
        builder.CloseComponent();
        builder.CloseRegion();
    }
    #endregion

    #region Overrides
    protected override async Task LoadData()
    {
        SetPageTitle(Strings.OutgoingShipments);

        IEnumerable<OutboundShipmentWithManifests>? loadedShipments = await ApiProvider.Get<IOutboundShippingModule>().LoadOutboundShipmentsWithManifests(new OutboundShipmentFilters()
        {
            SiteID          = Globals.SiteID,
            CropYear        = Globals.CropYear,
        });

        // OrderByDescending is deferred, so the sort runs whenever the grid enumerates Items; for
        // DTS values of 10:00 and 09:00 the 10:00 shipment is listed first.
        Shipments = loadedShipments.OrderByDescending(x => x.DTS);
    }
    #endregion

    #region Events
    public void RowClicked(OutboundShipmentWithManifests shipment)
    {
        // The ID becomes the integer route segment that ShipmentDetails binds to its ShipmentID
        // parameter.
        NavigationService.NavigateTo($"/shipments/shipmentdetails/{shipment.ID}");
    }

    public override bool CanRefresh => true;
    #endregion
}
