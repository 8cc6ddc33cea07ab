/*
 * Shows one outbound shipment: a two-column table of its counts, weights, pickup date and status,
 * followed by a grid of its shipping manifests. The route's integer segment is bound to
 * ShipmentID, LoadData requests shipments filtered by that ID and keeps the single match in
 * Shipment, and BuildRenderTree renders the content only once Shipment is set. RenderHeader,
 * RenderDetailRow and RenderColumn each wrap their output in a region so their fixed inner
 * sequence numbers can be reused across calls.
 */
using System.Linq.Expressions;
using BriteLor.Properties;
using ZENLARIX.Api;
using ZENLARIX.Mobile.Components;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Models.Read.OutboundShipping;
using ZENLARIX.Utilities;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace ZENLARIX.Mobile.Pages.Shipments;

/// <summary>
/// The int constraint means a URL whose last segment is not an integer does not match this page at
/// all.
/// </summary>
[Route("/shipments/shipmentdetails/{ShipmentID:int}")]
public class ShipmentDetails : StandardComponent
{
    #region Parameters
    [Parameter]
    public int ShipmentID { get; set; }
    #endregion

    #region Variables
    /// <summary>
    /// Stays null when the lookup returns no shipment, in which case only the style block is
    /// rendered.
    /// </summary>
    OutboundShipmentWithManifests? Shipment { get; set; }
    #endregion

    #region Rendering
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (Shipment != null)
        {
            // Copying into a local gives the nested lambdas, which run later when the fragments
            // render, a non-null reference fixed for this render pass.
            OutboundShipmentWithManifests shipment = Shipment;

            builder.OpenComponent<MudContainer>(0);
            builder.AddComponentParameter(1, "ChildContent", (RenderFragment)(container =>
            {
                RenderHeader(container, 2, Strings.ShipmentDetails);

                container.OpenComponent<MudSimpleTable>(3);
                container.AddComponentParameter(4, "Class", "pa-2");
                container.AddComponentParameter(5, "Style", "justify-content: center; align-items: center;");
                container.AddComponentParameter(6, "ChildContent", (RenderFragment)(table =>
                {
                    RenderDetailRow(table, 7, Strings.ShipmentID, shipment.ID);
                    RenderDetailRow(table, 8, Strings.Handler, shipment.HandlerNames);
                    // Weights are stored in pounds and converted to Globals.DefaultWeightUnit, and
                    // the suffix names the unit they are shown in.
                    RenderDetailRow(table, 9, Strings.ProductWeight, UnitConversion.ConvertWeightFromLbs(shipment.InventoryNetWeightLbs, Globals.DefaultWeightUnit), $" {UnitConversion.WeightUnitLabel(Globals.DefaultWeightUnit)}");
                    RenderDetailRow(table, 10, Strings.LoadWeight, UnitConversion.ConvertWeightFromLbs(shipment.InventoryGrossWeightLbs, Globals.DefaultWeightUnit), $" {UnitConversion.WeightUnitLabel(Globals.DefaultWeightUnit)}");
                    RenderDetailRow(table, 11, Strings.BinCount, shipment.InventoryCount);
                    // LoadedDTS is nullable; when it has no value showValue is false and the row
                    // shows only its label, and when present .DateTime drops the offset so the
                    // stored clock time is shown.
                    RenderDetailRow(table, 12, Strings.PickupDate, shipment.LoadedDTS?.DateTime, null, shipment.LoadedDTS.HasValue);
                    // OutboundShipmentTruckingInformation may be absent, in which case the ?.
                    // passes a null pounds value to the converter for this and the next two rows.
                    RenderDetailRow(table, 13, Strings.GrossWeight, UnitConversion.ConvertWeightFromLbs(shipment.OutboundShipmentTruckingInformation?.GrossWeightLbs, Globals.DefaultWeightUnit), $" {UnitConversion.WeightUnitLabel(Globals.DefaultWeightUnit)}");
                    RenderDetailRow(table, 14, Strings.TareWeight, UnitConversion.ConvertWeightFromLbs(shipment.OutboundShipmentTruckingInformation?.TareWeightLbs, Globals.DefaultWeightUnit), $" {UnitConversion.WeightUnitLabel(Globals.DefaultWeightUnit)}");
                    RenderDetailRow(table, 15, Strings.NetWeight, UnitConversion.ConvertWeightFromLbs(shipment.OutboundShipmentTruckingInformation?.NetWeightLbs, Globals.DefaultWeightUnit), $" {UnitConversion.WeightUnitLabel(Globals.DefaultWeightUnit)}");
                    RenderDetailRow(table, 16, Strings.Status, shipment.StatusDescription);
                }));
                container.CloseComponent();

                RenderHeader(container, 17, Strings.ShippingManifests);

                container.OpenComponent<MudDataGrid<OutboundShippingManifest>>(18);
                // No selection callback is wired here, so manifest rows do not navigate anywhere.
                container.AddComponentParameter(19, "Items", shipment.OutboundShippingManifests);
                container.AddComponentParameter(20, "Columns", (RenderFragment)(columns =>
                {
                    RenderColumn(columns, 21, f => f.GrowerName, Strings.Grower);
                    RenderColumn(columns, 22, f => f.FieldName, Strings.Field);
                    RenderColumn(columns, 23, f => f.VarietyDescription, Strings.Variety);
                    RenderColumn(columns, 24, f => f.ProductTypeDescription, Strings.ProductType);
                    RenderColumn(columns, 25, f => f.FarmingTypeDescription, Strings.FarmingType);
                    RenderColumn(columns, 26, f => f.InventoryCount, Strings.BinCount);
                }));
                container.CloseComponent();
            }));
            builder.CloseComponent();
        }

        // Emitted outside the null check, so the styles exist on every render; tabel_spacing and
        // header_text are the classes applied by RenderDetailRow and RenderHeader.
        builder.AddMarkupContent(27, "<style>\n    .tabel_spacing {\n        padding-right: 2em;\n        width: 13dvw;\n        white-space: nowrap;\n    }\n    tr {\n        font-size: calc(1rem + 0.4vw);\n    }\n    .header_text {\n        font-size: calc(1rem + 1.5vw);\n    }\n</style>");
    }

    private static void RenderHeader(RenderTreeBuilder builder, int sequence, string text)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudText>(0);
        builder.AddComponentParameter(1, "Class", "header_text");
        builder.AddComponentParameter(2, "Align", Align.Center);
        builder.AddComponentParameter(3, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Builds one table row: a label cell with a divider under the text, then an optional value
    /// cell; the value goes through AddContent(object), which renders its string form, and a null
    /// value renders as empty.
    /// </summary>
    private static void RenderDetailRow(RenderTreeBuilder builder, int sequence, string label, object? value, string? unit = null, bool showValue = true)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "tr");
        builder.OpenElement(1, "td");
        builder.AddAttribute(2, "class", "tabel_spacing");
        builder.AddContent(3, label);
        builder.OpenComponent<MudDivider>(4);
        builder.CloseComponent();
        builder.CloseElement();
        // With showValue false both value and unit are skipped, leaving a one-cell row.
        if (showValue)
        {
            builder.OpenElement(5, "td");
            builder.AddContent(6, value);
            // The unit is appended inside the same cell, so a value of 42 with unit " x" renders
            // as "42 x".
            if (unit != null)
            {
                builder.AddContent(7, unit);
            }
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseRegion();
    }

    private static void RenderColumn<TProperty>(RenderTreeBuilder builder, int sequence, Expression<Func<OutboundShippingManifest, TProperty>> property, string title)
    {
        // Same region pattern as the header and detail rows, typed for manifest rows.
        builder.OpenRegion(sequence);
        builder.OpenComponent<PropertyColumn<OutboundShippingManifest, TProperty>>(0);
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
        SetPageTitle(Strings.ShipmentDetails);

        IEnumerable<OutboundShipmentWithManifests>? loadedShipments = await ApiProvider.Get<IOutboundShippingModule>().LoadOutboundShipmentsWithManifests(new OutboundShipmentFilters()
        {
            ID = ShipmentID,
        });

        // SingleOrDefault gives null when the filter matches nothing and throws
        // InvalidOperationException if more than one shipment is returned.
        Shipment = loadedShipments.SingleOrDefault();
    }

    public override bool CanRefresh => true;
    #endregion
}
