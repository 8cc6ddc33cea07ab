/*
 * Renders a page that lists the current site and crop year's outbound shipments that have not
 * departed, as a MudBlazor table built in code rather than in markup. LoadData fetches the list
 * into Shipments. BuildRenderTree draws a heading and the table, whose header comes from
 * RenderHeader and whose rows come from RenderBody. Each row's action buttons come from
 * RenderActions and are gated by permissions and by the shipment's status. Assign and edit go to
 * other pages by shipment ID, while delete asks for a reason, calls the API, then reloads the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Models.Read.OutboundShipping;
using ZENLARIX.Mobile.Pages;
using ZENLARIX.Mobile.Services;
using ZENLARIX.Security;
using BriteLor.Properties;
using MudBlazor;
using Color = MudBlazor.Color;
using ZENLARIX.Utilities;

namespace ZENLARIX.Mobile.Platforms.Windows.ShippingPro
{
    /// <summary>
    /// The route has no parameters, so the page always shows the whole filtered list for the
    /// globals in effect.
    /// </summary>
    [Route("/ShippingPro/PendingShipments")]
    public class PendingShipments : Components.StandardComponent
    {
        /// <summary>
        /// SVG path markup handed to the MudMenu as its icon.
        /// </summary>
        private const string DropDownIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M7 10l5 5 5-5z\"/>";

        /// <summary>
        /// Stays null until LoadData assigns it, and RenderBody then draws no rows, so only the
        /// header shows.
        /// </summary>
        public IEnumerable<OutboundShipmentWithManifests> Shipments { get; set; }

        /// <summary>
        /// The numbers passed to the builder mark fixed positions in the code that Blazor's diffing
        /// relies on, so a call inside a loop reuses the same number on every pass.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "h3");
            builder.AddAttribute(1, "style", "text-align: center");
            builder.AddContent(2, Strings.PendingShipments);
            builder.CloseElement();

            builder.OpenComponent<MudSimpleTable>(3);
            // The table content is a render fragment with its own builder, so the header and body
            // are written into the table rather than into this component's top level.
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(table =>
            {
                RenderHeader(table);
                RenderBody(table);
            }));
            builder.CloseComponent();
        }

        private static void RenderHeader(RenderTreeBuilder builder)
        {
            // The column order must match the order of the AddCell calls in RenderBody, and the
            // two weight columns are right-aligned to line up their numbers.
            var columns = new (string Text, string Align)[]
            {
                (Strings.ID, "left"),
                (Strings.DateCreated, "left"),
                (Strings.Handler, "left"),
                (Strings.NumberOfBins, "left"),
                (Strings.LoadWeight, "right"),
                (Strings.ProductWeight, "right"),
                (Strings.NumberOfManifests, "left"),
                (Strings.Status, "left")
            };

            builder.OpenElement(10, "thead");
            builder.OpenElement(11, "tr");
            // Empty header cell that sits above the per-row action buttons.
            builder.AddMarkupContent(12, "<th></th>");
            foreach (var (text, align) in columns)
            {
                builder.OpenElement(13, "th");
                builder.AddAttribute(14, "style", $"font-weight: bold; text-align: {align};");
                builder.AddContent(15, text);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
        }

        private void RenderBody(RenderTreeBuilder builder)
        {
            builder.OpenElement(20, "tbody");
            // Guards the window before the first load finishes.
            if (Shipments != null)
            {
                foreach (var shipment in Shipments)
                {
                    builder.OpenElement(21, "tr");

                    builder.OpenElement(22, "td");
                    builder.OpenComponent<MudButtonGroup>(23);
                    builder.AddComponentParameter(24, "Variant", Variant.Filled);
                    builder.AddComponentParameter(25, "Color", Color.Primary);
                    // C# gives each foreach pass a fresh variable, so each row's fragment keeps
                    // its own shipment for the click handlers.
                    builder.AddAttribute(26, "ChildContent", (RenderFragment)(actions => RenderActions(actions, shipment)));
                    builder.CloseComponent();
                    builder.CloseElement();

                    AddCell(builder, "left", shipment.ID);
                    // Month/day/year with a 12-hour clock and an AM/PM marker.
                    AddCell(builder, "left", shipment.CreatedDateTime.ToString("MM/dd/yyyy hh:mm tt"));
                    AddCell(builder, "left", shipment.HandlerNames);
                    AddCell(builder, "left", shipment.InventoryCount);
                    // The stored weights are in pounds and are converted to the default unit for
                    // display. The null-conditional carries a null result through instead of
                    // formatting it. "N0" rounds to whole numbers with group separators, so
                    // 12345.6 shows as "12,346" under a culture that uses commas.
                    AddCell(builder, "right", UnitConversion.ConvertWeightFromLbs(shipment.InventoryGrossWeightLbs, Globals.DefaultWeightUnit)?.ToString("N0"));
                    AddCell(builder, "right", UnitConversion.ConvertWeightFromLbs(shipment.InventoryNetWeightLbs, Globals.DefaultWeightUnit)?.ToString("N0"));
                    AddCell(builder, "left", shipment.ManifestCount);
                    AddCell(builder, "left", shipment.StatusDescription);

                    builder.CloseElement();
                }
            }
            builder.CloseElement();
        }

        /// <summary>
        /// Takes object so strings, numbers and nulls share one cell writer.
        /// </summary>
        private static void AddCell(RenderTreeBuilder builder, string align, object value)
        {
            builder.OpenElement(30, "td");
            builder.AddAttribute(31, "style", $"text-align: {align};");
            builder.AddContent(32, value);
            builder.CloseElement();
        }

        private void RenderActions(RenderTreeBuilder builder, OutboundShipmentWithManifests shipment)
        {
            // The assign button is wrapped in RequirePermissions with the permission set that
            // AuthHelper builds for attaching shipments to trucks.
            builder.OpenComponent<Components.RequirePermissions>(40);
            builder.AddComponentParameter(41, "Permissions", AuthHelper.RequirePermissions(new[] { Permission.AttachShipmentsToTrucks }));
            builder.AddAttribute(42, "ChildContent", (RenderFragment)(assign =>
            {
                assign.OpenComponent<MudButton>(43);
                // Creating the callback with this as receiver ties the click to this component.
                assign.AddComponentParameter(44, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => AssignTruckClicked(shipment)));
                assign.AddComponentParameter(45, "Variant", Variant.Filled);
                // Assigning a truck depends on the enum order. Any status after AwaitingTruck disables
                // the button, so only shipments awaiting a truck can be assigned.
                assign.AddComponentParameter(46, "Disabled", shipment.Status > OutboundShipmentStatus.AwaitingTruck);
                assign.AddAttribute(47, "ChildContent", (RenderFragment)(text => text.AddContent(48, Strings.AssignTruck)));
                assign.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<Components.RequirePermissions>(50);
            builder.AddComponentParameter(51, "Permissions", AuthHelper.RequirePermissions(new[] { Permission.ManageShipments }));
            builder.AddAttribute(52, "ChildContent", (RenderFragment)(edit =>
            {
                edit.OpenComponent<MudMenu>(53);
                // The edit and delete items sit in a dropdown menu gated by the ManageShipments
                // permission.
                edit.AddComponentParameter(54, "Icon", DropDownIcon);
                edit.AddComponentParameter(55, "Style", "align-self: auto;");
                edit.AddAttribute(56, "ChildContent", (RenderFragment)(menu =>
                {
                    menu.OpenComponent<MudMenuItem>(57);
                    // Editing is allowed up to and including AwaitingLoading and disabled for any later
                    // status, so this also depends on the enum order.
                    menu.AddComponentParameter(58, "Disabled", shipment.Status > OutboundShipmentStatus.AwaitingLoading);
                    menu.AddComponentParameter(60, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditShipmentClicked(shipment)));
                    menu.AddAttribute(61, "ChildContent", (RenderFragment)(text => text.AddContent(62, Strings.EditShipment)));
                    menu.CloseComponent();

                    menu.OpenComponent<MudMenuItem>(63);
                    // Delete has no Disabled parameter, unlike the edit item, so it is offered at
                    // every status to users who hold the permission.
                    menu.AddComponentParameter(65, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DeleteShipment(shipment)));
                    menu.AddAttribute(66, "ChildContent", (RenderFragment)(item =>
                    {
                        item.OpenComponent<MudText>(67);
                        item.AddComponentParameter(68, "Color", Color.Error);
                        item.AddAttribute(69, "ChildContent", (RenderFragment)(text => text.AddContent(70, Strings.Delete)));
                        item.CloseComponent();
                    }));
                    menu.CloseComponent();
                }));
                edit.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Sets the page title and replaces Shipments with a fresh query result. DeleteShipment
        /// also calls it to refresh the table after a removal.
        /// </summary>
        protected override async Task LoadData()
        {
            SetPageTitle(Strings.PendingShipments);

            // The filter asks the server to drop departed shipments, and it passes the
            // OutboundShipmentType enum's default value.
            Shipments = await ApiProvider.Get<IOutboundShippingModule>()
                .LoadOutboundShipmentsWithManifests(new()
                {
                    SiteID = Globals.SiteID,
                    CropYear = Globals.CropYear,

                    HideDeparted = true,
                    OutboundShipmentType = default(OutboundShipmentType)
                });
        }

        public void AssignTruckClicked(OutboundShipmentWithManifests shipment)
        {
            // The shipment ID is the only value carried to the target page.
            NavigationService.NavigateTo($"/ShippingPro/AssignShipmentToTruck/{shipment.ID}");
        }

        public void EditShipmentClicked(OutboundShipmentWithManifests shipment)
        {
            // Editing reuses the create page, keyed by the existing shipment's ID.
            NavigationService.NavigateTo($"/ShippingPro/CreateShipment/{shipment.ID}");
        }

        public async Task DeleteShipment(OutboundShipmentWithManifests shipment)
        {
            // The whole dialog, delete and reload sequence runs inside the base class's
            // error-handling wrapper.
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                var dialog = await DialogService.ShowAsync<DeleteReasonDialog>();

                var dialogResult = await dialog.Result;

                // A cancelled dialog leaves the shipment and the list unchanged.
                if (!dialogResult.Canceled)
                {
                    // The dialog's returned data is read as DeleteInfo and sent with the ID and
                    // crop year.
                    var deleteInfo = dialogResult.Data as DeleteInfo;

                    await ApiProvider.Get<IOutboundShippingModule>()
                        .Delete(shipment.ID, Globals.CropYear, deleteInfo);

                    // Reloading from the server, instead of removing the row locally, makes the
                    // table show the current state of all shipments after the delete.
                    await LoadData();
                }
            }
            );
        }
    }
}
