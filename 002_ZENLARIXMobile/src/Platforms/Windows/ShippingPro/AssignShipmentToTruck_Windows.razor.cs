/*
 * Shows the trucks not yet assigned to a shipment for the current site and crop year, and assigns
 * the chosen truck to the shipment named in the route. LoadData fills Title, Trucks and Shipment
 * from the outbound shipping API, and BuildRenderTree turns Trucks into table rows, using Shipment
 * for the estimated loaded weight. Each row's Select button calls TruckSelected for that row's
 * truck. TruckSelected attaches the truck through the API, confirms with a message box, then
 * navigates back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZENLARIX.Api;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Mobile.Components;
using ZENLARIX.Models.Read.OutboundShipping;
using ZENLARIX.Utilities;
using BriteLor.Properties;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace ZENLARIX.Mobile.Platforms.Windows.ShippingPro;

/// <summary>
/// The int constraint means only a numeric last segment matches this page, and that value is bound
/// to ShipmentID.
/// </summary>
[Route("/ShippingPro/AssignShipmentToTruck/{ShipmentID:int}")]


public class AssignShipmentToTruck : StandardComponent
{
    /// <summary>
    /// Set from the route; it feeds the heading, the shipment lookup filter and the attach call.
    /// </summary>
    [Parameter]
    public int ShipmentID { get; set; }

    /// <summary>
    /// Holds the single shipment matching the ID filter, or null when none matches.
    /// </summary>
    public OutboundShipmentWithManifests? Shipment { get; set; }

    /// <summary>
    /// Stays null until loaded, and the table body is empty while it is null.
    /// </summary>
    public IEnumerable<OutboundShipmentTruckingInformation>? Trucks { get; set; }

    public string? Title { get; set; }

    /// <summary>
    /// Shipment is read for each row. Rows only appear once Trucks is loaded, and LoadData sets
    /// Trucks before Shipment, so Shipment may still be null; the estimated weight cell is then empty.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "h3");
        builder.AddAttribute(1, "style", "text-align: center");
        builder.AddContent(2, Title);
        builder.CloseElement();

        // The loop reuses sequence numbers 33 to 64 for every row, so on re-render rows are
        // matched by position, not by truck.
        builder.OpenComponent<MudSimpleTable>(3);
        builder.AddComponentParameter(4, "ChildContent", (RenderFragment)(table =>
        {
            table.OpenElement(5, "thead");
            table.OpenElement(6, "tr");
            table.AddMarkupContent(7, "<th></th>");
            table.OpenElement(8, "th");
            table.AddAttribute(9, "style", "font-weight: bold; text-align: left;");
            table.AddContent(10, Strings.ID);
            table.CloseElement();
            table.OpenElement(11, "th");
            table.AddAttribute(12, "style", "font-weight: bold; text-align: left;");
            table.AddContent(13, Strings.Carrier);
            table.CloseElement();
            table.OpenElement(14, "th");
            table.AddAttribute(15, "style", "font-weight: bold; text-align: left;");
            table.AddContent(16, Strings.Truck);
            table.CloseElement();
            table.OpenElement(17, "th");
            table.AddAttribute(18, "style", "font-weight: bold; text-align: left;");
            table.AddContent(19, Strings.Driver);
            table.CloseElement();
            table.OpenElement(20, "th");
            table.AddAttribute(21, "style", "font-weight: bold; text-align: left;");
            table.AddContent(22, Strings.FrontTrailer);
            table.CloseElement();
            table.OpenElement(23, "th");
            table.AddAttribute(24, "style", "font-weight: bold; text-align: left;");
            table.AddContent(25, Strings.RearTrailer);
            table.CloseElement();
            table.OpenElement(26, "th");
            table.AddAttribute(27, "style", "font-weight: bold; text-align: right;");
            table.AddContent(28, Strings.TruckWeight);
            table.CloseElement();
            table.OpenElement(29, "th");
            table.AddAttribute(30, "style", "font-weight: bold; text-align: right;");
            table.AddContent(31, Strings.EstWeight);
            table.CloseElement();
            table.CloseElement();
            table.CloseElement();

            table.OpenElement(32, "tbody");
            if (Trucks != null)
            {
                foreach (var truck in Trucks)
                {
                    table.OpenElement(33, "tr");

                    table.OpenElement(34, "td");
                    table.OpenComponent<MudButton>(35);
                    table.AddComponentParameter(36, "Variant", Variant.Filled);
                    table.AddComponentParameter(37, "Color", MudBlazor.Color.Primary);
                    // A foreach loop variable is fresh on each pass, so each button's lambda keeps
                    // its own row's truck.
                    table.AddComponentParameter(38, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => TruckSelected(truck)));
                    table.AddComponentParameter(39, "ChildContent", (RenderFragment)(button => button.AddContent(40, Strings.Select)));
                    table.CloseComponent();
                    table.CloseElement();

                    table.OpenElement(41, "td");
                    table.AddAttribute(42, "style", "text-align: left;");
                    table.AddContent(43, truck.ID);
                    table.CloseElement();

                    table.OpenElement(44, "td");
                    table.AddAttribute(45, "style", "text-align: left;");
                    table.AddContent(46, truck.CarrierName);
                    table.CloseElement();

                    table.OpenElement(47, "td");
                    table.AddAttribute(48, "style", "text-align: left;");
                    table.AddContent(49, truck.TruckDescription);
                    table.CloseElement();

                    table.OpenElement(50, "td");
                    table.AddAttribute(51, "style", "text-align: left;");
                    table.AddContent(52, truck.DriverName);
                    table.CloseElement();

                    table.OpenElement(53, "td");
                    table.AddAttribute(54, "style", "text-align: left;");
                    // Missing trailer descriptions show as "N/A", while other null text cells
                    // render blank.
                    table.AddContent(55, truck.FrontTrailerDescription ?? "N/A");
                    table.CloseElement();

                    table.OpenElement(56, "td");
                    table.AddAttribute(57, "style", "text-align: left;");
                    table.AddContent(58, truck.RearTrailerDescription ?? "N/A");
                    table.CloseElement();

                    table.OpenElement(59, "td");
                    table.AddAttribute(60, "style", "text-align: right;");
                    // Tare weight is stored in pounds and converted to the default unit; a null
                    // result leaves the cell empty, and N0 rounds to whole numbers with group
                    // separators, so 12345.6 shows as "12,346" in an English culture.
                    table.AddContent(61, UnitConversion.ConvertWeightFromLbs(truck.TareWeightLbs, Globals.DefaultWeightUnit)?.ToString("N0"));
                    table.CloseElement();

                    table.OpenElement(62, "td");
                    table.AddAttribute(63, "style", "text-align: right;");
                    // Both weights are summed in pounds before conversion: 40,000 lbs of inventory
                    // plus 15,000 lbs tare gives 55,000 lbs, which is then converted and
                    // formatted.
                    table.AddContent(64, Shipment == null ? null : UnitConversion.ConvertWeightFromLbs(Shipment.InventoryGrossWeightLbs + truck.TareWeightLbs, Globals.DefaultWeightUnit)?.ToString("N0"));
                    table.CloseElement();

                    table.CloseElement();
                }
            }
            table.CloseElement();
        }));
        builder.CloseComponent();
    }

    protected override async Task LoadData()
    {
        SetPageTitle(BriteLor.Properties.Strings.AssignShipmentToTruck);
        // ShipmentID fills the first placeholder of the localized format string.
        Title = string.Format(BriteLor.Properties.Strings.AssignShipmentIDToTruck, ShipmentID);

        // Only trucks not yet assigned are requested, limited to the global site and crop year.
        Trucks = await ApiProvider.Get<IOutboundShippingModule>().LoadUnassignedOutboundShipmentTruckingInformation(new OutboundShipmentTruckingInformationFilters
        {
            SiteID = Globals.SiteID,
            CropYear = Globals.CropYear
        });
        var shipments = await ApiProvider.Get<IOutboundShippingModule>().LoadOutboundShipmentsWithManifests(new OutboundShipmentFilters
        {
            ID = ShipmentID
        });
        // SingleOrDefault gives null for no match and throws if the filter returns more than one
        // shipment.
        Shipment = shipments.SingleOrDefault();
    }

    public async Task TruckSelected(OutboundShipmentTruckingInformation truck)
    {
        // If any awaited step throws, the steps after it don't run, so the message and navigation
        // happen only after a successful attach.
        await ExecuteWithErrorHandlingAsync(async () =>
        {
            // The shipment's own crop year is sent along with the shipment and truck IDs.
            await ApiProvider.Get<IOutboundShippingModule>().AttachTruckToShipment(ShipmentID, truck.ID, Shipment!.CropYear);
            await DialogService.ShowMessageBox(Strings.Success, Strings.SuccessfullyAssignedShipmentToTruck, "OK");
            // Awaiting the message box holds navigation until the user closes it.
            NavigationService.NavigateBack();
        });
    }
}
