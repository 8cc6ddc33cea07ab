/*
 * Blazor page, laid out with MudBlazor, that builds or modifies an outbound shipment from scanned
 * bins and saves it through the outbound shipping API module. LoadData fills InventoryCache with
 * the site's available bins and loads trucks. In modify mode it also replays the shipment's saved
 * bins through AddInventoryToShipment. Each scan passes from the scanner event through InvokeAsync
 * into LoadBin, which moves a cached bin into the manifest whose eight grouping fields match it;
 * RemoveInventory reverses that after confirmation. BuildRenderTree only reads this state, and
 * CreateShipmentClicked sends the bin IDs, plus a truck ID when one is attached, then navigates
 * back.
 */
#pragma warning disable 1591

namespace ZENLARIX.Mobile.Platforms.Windows.ShippingPro
{
    #line 1 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
using ZENLARIX.Mobile.Components;

    #line default
    #line hidden
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Authorization;
    using global::Microsoft.AspNetCore.Components;
    using global::Microsoft.AspNetCore.Components.Forms;
    using global::Microsoft.AspNetCore.Components.Rendering;
    using global::Microsoft.AspNetCore.Components.Routing;
    using global::Microsoft.AspNetCore.Components.Web;
    using global::Microsoft.AspNetCore.Components.Web.Virtualization;
    using global::Microsoft.JSInterop;
    using global::MudBlazor;
    using static global::Microsoft.AspNetCore.Components.Web.RenderMode;
    using static global::MudBlazor.Icons;
#nullable restore
#line 1 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
using ZENLARIX.Models;

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
using ZENLARIX.Models.Read.Inventories;

#line default
#line hidden
#nullable disable
#nullable restore
#line hidden
#nullable disable
#nullable restore
#line 4 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
using ZENLARIX.Models.Write.Inventories;

#line default
#line hidden
#nullable disable
#nullable restore
#line 5 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
using ZENLARIX.Models.Read.OutboundShipping;

#line default
#line hidden
#nullable disable
#nullable restore
#line 6 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
using ZENLARIX.Models.Write.OutboundShipping;
using Inventory = ZENLARIX.Models.Read.Inventories.Inventory;
using OutboundShipmentTruckingInformation = ZENLARIX.Models.Read.OutboundShipping.OutboundShipmentTruckingInformation;
using OutboundShipment = ZENLARIX.Models.Write.OutboundShipping.OutboundShipment;

#line default
#line hidden
#nullable disable
#nullable restore
#line 7 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
using ZENLARIX.Mobile.DataAccess;

#line default
#line hidden
#nullable disable
#nullable restore
#line 8 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
using ZENLARIX.Api;

#line default
#line hidden
#nullable disable
#nullable restore
#line 9 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
using BriteLor.Utilities;

#line default
#line hidden
#nullable disable
#nullable restore
#line 10 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
using ZENLARIX.Utilities;

#line default
#line hidden
#nullable disable
#nullable restore
#line 11 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 12 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
using BriteLor.Properties;

#line default
#line hidden
#nullable disable
    /// <summary>
    /// Two routes reach the same page. The bare path leaves ShipmentID at its default 0, which the
    /// page treats as creating a new shipment. The path with an int segment binds that value to
    /// ShipmentID and switches to modify mode. The :int constraint means a non-numeric segment does
    /// not match this page at all.
    /// </summary>
    [global::Microsoft.AspNetCore.Components.RouteAttribute("/ShippingPro/CreateShipment")]
    [global::Microsoft.AspNetCore.Components.RouteAttribute("/ShippingPro/CreateShipment/{ShipmentID:int}")]
    public class CreateShipment : global::ZENLARIX.Mobile.Components.StandardComponent
    {
        #pragma warning disable 1998
        /// <summary>
        /// Describes the whole page to Blazor's renderer. The integer passed to each builder call
        /// is a sequence number the framework uses to pair frames between renders, so each number
        /// belongs to its call site and stays the same on every loop pass. Every Open call must be
        /// balanced by its matching Close call in the same nesting order. This method only reads
        /// component state and wires handlers to buttons; all changes happen in the event handlers
        /// further down.
        /// </summary>
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // Nothing renders until LoadData has assigned InventoryCache. LoadData creates
            // OutboundShippingManifestsViewModels before it sets InventoryCache, so every render
            // that passes this check can call Sum and Count on that collection without a null
            // check.
            if (InventoryCache != null)
            {
                // The truck picker is part of the tree only while IsSelectingTruck is true.
                // ShowAttachTruck sets it, and SelectTruck or the overlay's Cancel button clear
                // it, so the overlay disappears on the next render after either.
                if (IsSelectingTruck)
                {
                    // The overlay has a dark backdrop and a very high z-index. It sits over the
                    // bin tables and the pinned footer, so none of their buttons can be reached
                    // while a truck is being chosen.
                    __builder.OpenComponent<global::MudBlazor.MudOverlay>(0);
                    __builder.AddComponentParameter(1, "DarkBackground", 
#nullable restore
#line 2 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                     true

#line default
#line hidden
#nullable disable
                    );
                    __builder.AddComponentParameter(2, "ZIndex", 
#nullable restore
#line 2 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                          9999

#line default
#line hidden
#nullable disable
                    );
                    // With AutoClose false, a click on the backdrop does not hide the overlay. The
                    // user must pick a truck or press Cancel, so AttachedTruck and
                    // IsSelectingTruck only change through the handlers.
                    __builder.AddComponentParameter(3, "AutoClose", 
#nullable restore
#line 2 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                              false

#line default
#line hidden
#nullable disable
                    );
                    // Visible reads the same flag that decides whether the overlay is rendered at
                    // all, so while it exists it is always shown.
                    __builder.AddComponentParameter(4, "Visible", 
#nullable restore
#line 2 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                              IsSelectingTruck

#line default
#line hidden
#nullable disable
                    );
                    // Completes a two-way binding on Visible. If the overlay reports a visibility
                    // change itself, the new value is written straight back into IsSelectingTruck,
                    // so the flag and what is shown stay in step.
                    __builder.AddComponentParameter(5, "VisibleChanged", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<
#nullable restore
#line 2 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                                                          bool

#line default
#line hidden
#nullable disable
                    >(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => IsSelectingTruck = __value, IsSelectingTruck)));
                    // The overlay content is a paper panel holding a stack with the truck table
                    // above a Cancel button. Each nested builder is the child-content fragment of
                    // the component that encloses it.
                    __builder.AddAttribute(6, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                        __builder2.OpenComponent<global::MudBlazor.MudPaper>(7);
                        __builder2.AddAttribute(8, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                            __builder3.OpenComponent<global::MudBlazor.MudStack>(9);
                            __builder3.AddAttribute(10, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                                __builder4.OpenComponent<global::MudBlazor.MudSimpleTable>(11);
                                __builder4.AddAttribute(12, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                    __builder5.OpenElement(13, "thead");
                                    __builder5.OpenElement(14, "tr");
                                    // The blank first header cell sits over the column of Select
                                    // buttons, so the remaining headers line up with the truck
                                    // data columns.
                                    __builder5.AddMarkupContent(15, "<th></th>\n                                ");
                                    __builder5.OpenElement(16, "th");
                                    __builder5.AddAttribute(17, "style", "font-weight: bold; text-align: left;");
                                    __builder5.AddContent(18, 
#nullable restore
#line 9 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                              Strings.ID

#line default
#line hidden
#nullable disable
                                    );
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(19, "\n                                ");
                                    __builder5.OpenElement(20, "th");
                                    __builder5.AddAttribute(21, "style", "font-weight: bold; text-align: left;");
                                    __builder5.AddContent(22, 
#nullable restore
#line 10 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                              Strings.Carrier

#line default
#line hidden
#nullable disable
                                    );
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(23, "\n                                ");
                                    __builder5.OpenElement(24, "th");
                                    __builder5.AddAttribute(25, "style", "font-weight: bold; text-align: left;");
                                    __builder5.AddContent(26, 
#nullable restore
#line 11 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                              Strings.Truck

#line default
#line hidden
#nullable disable
                                    );
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(27, "\n                                ");
                                    __builder5.OpenElement(28, "th");
                                    __builder5.AddAttribute(29, "style", "font-weight: bold; text-align: left;");
                                    __builder5.AddContent(30, 
#nullable restore
#line 12 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                              Strings.Driver

#line default
#line hidden
#nullable disable
                                    );
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(31, "\n                                ");
                                    __builder5.OpenElement(32, "th");
                                    __builder5.AddAttribute(33, "style", "font-weight: bold; text-align: left;");
                                    __builder5.AddContent(34, 
#nullable restore
#line 13 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                              Strings.FrontTrailer

#line default
#line hidden
#nullable disable
                                    );
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(35, "\n                                ");
                                    __builder5.OpenElement(36, "th");
                                    __builder5.AddAttribute(37, "style", "font-weight: bold; text-align: left;");
                                    __builder5.AddContent(38, 
#nullable restore
#line 14 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                              Strings.RearTrailer

#line default
#line hidden
#nullable disable
                                    );
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(39, "\n                                ");
                                    __builder5.OpenElement(40, "th");
                                    __builder5.AddAttribute(41, "style", "font-weight: bold; text-align: right;");
                                    __builder5.AddContent(42, 
#nullable restore
#line 15 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                               Strings.TruckWeight

#line default
#line hidden
#nullable disable
                                    );
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(43, "\n                        ");
                                    __builder5.OpenElement(44, "tbody");
#nullable restore
#line 18 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                           // One row per entry in Trucks, the trucking records
                                           // fetched once in LoadData for the current site and
                                           // crop year.
                                           foreach (var truck in Trucks)
                                          {

#line default
#line hidden
#nullable disable
                                        __builder5.OpenElement(45, "tr");
                                        __builder5.OpenElement(46, "td");
                                        __builder5.AddAttribute(47, "style", "text-align: left;");
                                        __builder5.OpenComponent<global::MudBlazor.MudButton>(48);
                                        // The lambda captures the loop variable. In C# each
                                        // foreach iteration gets its own variable, so every button
                                        // selects the truck of its own row rather than the last
                                        // truck in the list.
                                        __builder5.AddComponentParameter(49, "OnClick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 20 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                                  () => SelectTruck(truck)

#line default
#line hidden
#nullable disable
                                                ));
                                        __builder5.AddComponentParameter(50, "Variant", 
#nullable restore
#line 20 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                                               Variant.Filled

#line default
#line hidden
#nullable disable
                                        );
                                        __builder5.AddComponentParameter(51, "Color", 
#nullable restore
#line 20 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                                                                Color.Primary

#line default
#line hidden
#nullable disable
                                        );
                                        __builder5.AddAttribute(52, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                                            __builder6.AddContent(53, 
#nullable restore
#line 20 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                                                                                        Strings.Select

#line default
#line hidden
#nullable disable
                                            );
                                        }
                                        ));
                                        __builder5.CloseComponent();
                                        __builder5.CloseElement();
                                        __builder5.AddMarkupContent(54, "\n                                    ");
                                        __builder5.OpenElement(55, "td");
                                        __builder5.AddAttribute(56, "style", "text-align: left;");
                                        __builder5.AddContent(57, 
#nullable restore
#line 21 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      truck.ID

#line default
#line hidden
#nullable disable
                                        );
                                        __builder5.CloseElement();
                                        __builder5.AddMarkupContent(58, "\n                                    ");
                                        __builder5.OpenElement(59, "td");
                                        __builder5.AddAttribute(60, "style", "text-align: left;");
                                        __builder5.AddContent(61, 
#nullable restore
#line 22 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      truck.CarrierName

#line default
#line hidden
#nullable disable
                                        );
                                        __builder5.CloseElement();
                                        __builder5.AddMarkupContent(62, "\n                                    ");
                                        __builder5.OpenElement(63, "td");
                                        __builder5.AddAttribute(64, "style", "text-align: left;");
                                        __builder5.AddContent(65, 
#nullable restore
#line 23 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      truck.TruckDescription

#line default
#line hidden
#nullable disable
                                        );
                                        __builder5.CloseElement();
                                        __builder5.AddMarkupContent(66, "\n                                    ");
                                        __builder5.OpenElement(67, "td");
                                        __builder5.AddAttribute(68, "style", "text-align: left;");
                                        __builder5.AddContent(69, 
#nullable restore
#line 24 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      truck.DriverName

#line default
#line hidden
#nullable disable
                                        );
                                        __builder5.CloseElement();
                                        __builder5.AddMarkupContent(70, "\n                                    ");
                                        __builder5.OpenElement(71, "td");
                                        __builder5.AddAttribute(72, "style", "text-align: left;");
                                        __builder5.AddContent(73, 
#nullable restore
#line 25 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      truck.FrontTrailerDescription ?? "N/A"

#line default
#line hidden
#nullable disable
                                        );
                                        // Trailers are optional. A null front or rear trailer
                                        // description shows the text N/A instead of an empty cell,
                                        // and the two columns are checked independently.
                                        __builder5.CloseElement();
                                        __builder5.AddMarkupContent(74, "\n                                    ");
                                        __builder5.OpenElement(75, "td");
                                        __builder5.AddAttribute(76, "style", "text-align: left;");
                                        __builder5.AddContent(77, 
#nullable restore
#line 26 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      truck.RearTrailerDescription ?? "N/A"

#line default
#line hidden
#nullable disable
                                        );
                                        __builder5.CloseElement();
                                        __builder5.AddMarkupContent(78, "\n                                    ");
                                        __builder5.OpenElement(79, "td");
                                        __builder5.AddAttribute(80, "style", "text-align: right;");
                                        // Tare weights arrive in pounds and are converted to the
                                        // site's default weight unit before display. The
                                        // null-conditional call leaves the cell empty if the
                                        // conversion returns null. N0 formats with group
                                        // separators and no decimals, so a converted value of
                                        // 15320.6 shows as 15,321 under a culture that groups with
                                        // commas.
                                        __builder5.AddContent(81, 
#nullable restore
#line 27 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                       UnitConversion.ConvertWeightFromLbs(truck.TareWeightLbs, Globals.DefaultWeightUnit)?.ToString("N0")

#line default
#line hidden
#nullable disable
                                        );
                                        __builder5.CloseElement();
                                        __builder5.CloseElement();
#nullable restore
#line 28 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                          }

#line default
#line hidden
#nullable disable
                                    __builder5.CloseElement();
                                }
                                ));
                                __builder4.CloseComponent();
                                __builder4.AddMarkupContent(82, "\n                    ");
                                __builder4.OpenComponent<global::MudBlazor.MudButton>(83);
                                // Cancel closes the picker without choosing. ShowAttachTruck
                                // already cleared AttachedTruck when the picker opened, so
                                // cancelling leaves the shipment with no truck attached, and the
                                // footer shows the attach button instead of a truck description.
                                __builder4.AddComponentParameter(84, "OnClick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 31 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                           () => IsSelectingTruck = false

#line default
#line hidden
#nullable disable
                                    ));
                                __builder4.AddComponentParameter(85, "Variant", 
#nullable restore
#line 31 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                               Variant.Filled

#line default
#line hidden
#nullable disable
                                );
                                __builder4.AddComponentParameter(86, "Style", "align-self:end;");
                                __builder4.AddComponentParameter(87, "Color", 
#nullable restore
#line 31 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                                   Color.Error

#line default
#line hidden
#nullable disable
                                );
                                __builder4.AddComponentParameter(88, "Class", "object-right ma-1");
                                __builder4.AddAttribute(89, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                    __builder5.AddContent(90, 
#nullable restore
#line 31 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                                                                                     Strings.Cancel

#line default
#line hidden
#nullable disable
                                    );
                                }
                                ));
                                __builder4.CloseComponent();
                            }
                            ));
                            __builder3.CloseComponent();
                        }
                        ));
                        __builder2.CloseComponent();
                    }
                    ));
                    __builder.CloseComponent();
                }
                // Page heading. LoadData sets Title to either the create text or the modify text
                // with the shipment number appended.
                __builder.OpenComponent<global::MudBlazor.MudPaper>(91);
                __builder.AddAttribute(92, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                    __builder2.OpenElement(93, "h2");
                    __builder2.AddAttribute(94, "style", "text-align: center;");
                    __builder2.AddContent(95, 
#nullable restore
#line 35 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                    Title

#line default
#line hidden
#nullable disable
                    );
                    __builder2.CloseElement();
                }
                ));
                __builder.CloseComponent();
                __builder.AddMarkupContent(96, "\n    ");
                // Main body: a bin table followed by a manifest table. Both are built from the
                // same OutboundShippingManifestsViewModels collection, so they always describe the
                // same set of bins.
                __builder.OpenComponent<global::MudBlazor.MudStack>(97);
                __builder.AddAttribute(98, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                    __builder2.OpenElement(99, "h3");
                    __builder2.AddAttribute(100, "style", "text-align: center;");
                    __builder2.AddContent(101, 
#nullable restore
#line 38 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                              Strings.Bins

#line default
#line hidden
#nullable disable
                    );
                    __builder2.AddContent(102, " (");
                    // The bin count in the heading is summed across manifests rather than counted
                    // from AddedInventory. Both give the same number, because AddedInventory
                    // flattens the same per-manifest collections. For example, manifests holding 3
                    // and 5 bins show 8.
                    __builder2.AddContent(103, 
#nullable restore
#line 38 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                     OutboundShippingManifestsViewModels.Sum(x => x.AddedInventoryCount)

#line default
#line hidden
#nullable disable
                    );
                    __builder2.AddContent(104, ")");
                    __builder2.CloseElement();
                    __builder2.AddMarkupContent(105, "\n        ");
                    __builder2.OpenComponent<global::MudBlazor.MudSimpleTable>(106);
                    __builder2.AddAttribute(107, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                        __builder3.OpenElement(108, "thead");
                        __builder3.OpenElement(109, "tr");
                        // Empty header cell above the column of Remove buttons, keeping the named
                        // headers aligned with the data cells.
                        __builder3.AddMarkupContent(110, "<th></th>\r\n                    ");
                        __builder3.OpenElement(111, "th");
                        __builder3.AddAttribute(112, "style", "font-weight: bold; text-align: left;");
                        __builder3.AddContent(113, 
#nullable restore
#line 41 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                  Strings.BinID

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(114, "\r\n                    ");
                        __builder3.OpenElement(115, "th");
                        __builder3.AddAttribute(116, "style", "font-weight: bold; text-align: left;");
                        __builder3.AddContent(117, 
#nullable restore
#line 42 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                  Strings.BinType

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(118, "\n                    ");
                        __builder3.OpenElement(119, "th");
                        __builder3.AddAttribute(120, "style", "font-weight: bold; text-align: left;");
                        __builder3.AddContent(121, 
#nullable restore
#line 43 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                  Strings.Handler

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(122, "\n                    ");
                        __builder3.OpenElement(123, "th");
                        __builder3.AddAttribute(124, "style", "font-weight: bold; text-align: left;");
                        __builder3.AddContent(125, 
#nullable restore
#line 44 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                  Strings.Grower

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(126, "\n                    ");
                        __builder3.OpenElement(127, "th");
                        __builder3.AddAttribute(128, "style", "font-weight: bold; text-align: left;");
                        __builder3.AddContent(129, 
#nullable restore
#line 45 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                  Strings.Field

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(130, "\n                    ");
                        __builder3.OpenElement(131, "th");
                        __builder3.AddAttribute(132, "style", "font-weight: bold; text-align: left;");
                        __builder3.AddContent(133, 
#nullable restore
#line 46 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                  Strings.Variety

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(134, "\n                    ");
                        __builder3.OpenElement(135, "th");
                        __builder3.AddAttribute(136, "style", "font-weight: bold; text-align: left;");
                        __builder3.AddContent(137, 
#nullable restore
#line 47 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                  Strings.Product

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(138, "\n                    ");
                        __builder3.OpenElement(139, "th");
                        __builder3.AddAttribute(140, "style", "font-weight: bold; text-align: left;");
                        __builder3.AddContent(141, 
#nullable restore
#line 48 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                  Strings.Hash

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(142, "\n                    ");
                        __builder3.OpenElement(143, "th");
                        __builder3.AddAttribute(144, "style", "font-weight: bold; text-align: right;");
                        __builder3.AddContent(145, 
#nullable restore
#line 49 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                   Strings.Gross

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(146, "\n                    ");
                        __builder3.OpenElement(147, "th");
                        __builder3.AddAttribute(148, "style", "font-weight: bold; text-align: right;");
                        __builder3.AddContent(149, 
#nullable restore
#line 50 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                   Strings.Tare

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(150, "\n                    ");
                        __builder3.OpenElement(151, "th");
                        __builder3.AddAttribute(152, "style", "font-weight: bold; text-align: right;");
                        __builder3.AddContent(153, 
#nullable restore
#line 51 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                   Strings.Net

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.CloseElement();
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(154, "\n            ");
                        __builder3.OpenElement(155, "tbody");
#nullable restore
#line 54 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                     // AddedInventory flattens the manifests in collection order. Bins therefore
                     // appear grouped by manifest, in the order each manifest was first created,
                     // not in overall scan order. If bins A and C share a manifest and B was
                     // scanned between them into another, the rows read A, C, B.
                     foreach (var bin in AddedInventory)
                    {

#line default
#line hidden
#nullable disable
                        __builder3.OpenElement(156, "tr");
                        __builder3.OpenElement(157, "td");
                        __builder3.OpenComponent<global::MudBlazor.MudButton>(158);
                        __builder3.AddComponentParameter(159, "Variant", 
#nullable restore
#line 56 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                          Variant.Filled

#line default
#line hidden
#nullable disable
                        );
                        __builder3.AddComponentParameter(160, "Color", 
#nullable restore
#line 56 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                                              Color.Error

#line default
#line hidden
#nullable disable
                        );
                        // Each row's Remove button passes its own bin to RemoveInventory, which
                        // asks for confirmation before anything changes.
                        __builder3.AddComponentParameter(161, "OnClick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 56 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                                                                            () => RemoveInventory(bin)

#line default
#line hidden
#nullable disable
                        ));
                        __builder3.AddAttribute(162, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                            __builder4.AddContent(163, "Remove");
                        }
                        ));
                        __builder3.CloseComponent();
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(164, "\r\n                        ");
                        __builder3.OpenElement(165, "td");
                        __builder3.AddAttribute(166, "style", "text-align: left;");
                        __builder3.AddContent(167, 
#nullable restore
#line 57 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      bin.DisplayID

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(168, "\r\n                        ");
                        __builder3.OpenElement(169, "td");
                        __builder3.AddAttribute(170, "style", "text-align: left;");
                        __builder3.AddContent(171, 
#nullable restore
#line 58 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      bin.InventoryContainerTypeDescription

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(172, "\n                        ");
                        __builder3.OpenElement(173, "td");
                        __builder3.AddAttribute(174, "style", "text-align: left;");
                        __builder3.AddContent(175, 
#nullable restore
#line 59 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      bin.HandlerName

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(176, "\n                        ");
                        __builder3.OpenElement(177, "td");
                        __builder3.AddAttribute(178, "style", "text-align: left;");
                        __builder3.AddContent(179, 
#nullable restore
#line 60 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      bin.GrowerName

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(180, "\n                        ");
                        __builder3.OpenElement(181, "td");
                        __builder3.AddAttribute(182, "style", "text-align: left;");
                        __builder3.AddContent(183, 
#nullable restore
#line 61 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      bin.FieldName

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(184, "\n                        ");
                        __builder3.OpenElement(185, "td");
                        __builder3.AddAttribute(186, "style", "text-align: left;");
                        __builder3.AddContent(187, 
#nullable restore
#line 62 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      bin.VarietyDescription

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(188, "\n                        ");
                        __builder3.OpenElement(189, "td");
                        __builder3.AddAttribute(190, "style", "text-align: left;");
                        __builder3.AddContent(191, 
#nullable restore
#line 63 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      bin.ProductTypeDescription

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(192, "\n                        ");
                        __builder3.OpenElement(193, "td");
                        __builder3.AddAttribute(194, "style", "text-align: left;");
                        __builder3.AddContent(195, 
#nullable restore
#line 64 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      bin.HashProductTypeDescription

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(196, "\n                        ");
                        __builder3.OpenElement(197, "td");
                        __builder3.AddAttribute(198, "style", "text-align: right;");
                        // Gross, tare and net weights use the same pounds-to-default-unit
                        // conversion and N0 formatting as the truck table, so every weight column
                        // on the page shares one unit.
                        __builder3.AddContent(199, 
#nullable restore
#line 65 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                       UnitConversion.ConvertWeightFromLbs(bin.GrossWeightLbs, Globals.DefaultWeightUnit)?.ToString("N0")

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(200, "\n                        ");
                        __builder3.OpenElement(201, "td");
                        __builder3.AddAttribute(202, "style", "text-align: right;");
                        __builder3.AddContent(203, 
#nullable restore
#line 66 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                       UnitConversion.ConvertWeightFromLbs(bin.TareWeightLbs, Globals.DefaultWeightUnit)?.ToString("N0")

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(204, "\n                        ");
                        __builder3.OpenElement(205, "td");
                        __builder3.AddAttribute(206, "style", "text-align: right;");
                        __builder3.AddContent(207, 
#nullable restore
#line 67 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                       UnitConversion.ConvertWeightFromLbs(bin.NetWeightLbs, Globals.DefaultWeightUnit)?.ToString("N0")

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.CloseElement();
#nullable restore
#line 69 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                    }

#line default
#line hidden
#nullable disable
                        __builder3.CloseElement();
                    }
                    ));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(208, "\n        ");
                    __builder2.OpenElement(209, "h3");
                    __builder2.AddAttribute(210, "style", "text-align: center;");
                    __builder2.AddContent(211, "Manifests (");
                    // Shows how many manifest groups exist. Each manifest is one distinct
                    // combination of the eight grouping fields that FetchMatchingManifest
                    // compares.
                    __builder2.AddContent(212, 
#nullable restore
#line 71 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                           OutboundShippingManifestsViewModels.Count()

#line default
#line hidden
#nullable disable
                    );
                    __builder2.AddContent(213, ")");
                    __builder2.CloseElement();
                    __builder2.AddMarkupContent(214, "\n        ");
                    __builder2.OpenComponent<global::MudBlazor.MudSimpleTable>(215);
                    // The bottom padding leaves space beneath the last manifest row. The footer
                    // rendered after this table is pinned to the bottom of the window and would
                    // otherwise sit over that row.
                    __builder2.AddComponentParameter(216, "Class", "pb-15");
                    __builder2.AddAttribute(217, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                        __builder3.OpenElement(218, "thead");
                        __builder3.OpenElement(219, "tr");
                        __builder3.OpenElement(220, "th");
                        __builder3.AddAttribute(221, "style", "font-weight: bold; text-align: left;");
                        __builder3.AddContent(222, 
#nullable restore
#line 74 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                  Strings.Handler

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(223, "\n                    ");
                        __builder3.OpenElement(224, "th");
                        __builder3.AddAttribute(225, "style", "font-weight: bold; text-align: left;");
                        __builder3.AddContent(226, 
#nullable restore
#line 75 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                  Strings.Grower

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(227, "\n                    ");
                        __builder3.OpenElement(228, "th");
                        __builder3.AddAttribute(229, "style", "font-weight: bold; text-align: left;");
                        __builder3.AddContent(230, 
#nullable restore
#line 76 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                  Strings.Field

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(231, "\n                    ");
                        __builder3.OpenElement(232, "th");
                        __builder3.AddAttribute(233, "style", "font-weight: bold; text-align: left;");
                        __builder3.AddContent(234, 
#nullable restore
#line 77 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                  Strings.Variety

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(235, "\n                    ");
                        __builder3.OpenElement(236, "th");
                        __builder3.AddAttribute(237, "style", "font-weight: bold; text-align: left;");
                        __builder3.AddContent(238, 
#nullable restore
#line 78 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                  Strings.ProductType

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(239, "\n                    ");
                        __builder3.OpenElement(240, "th");
                        __builder3.AddAttribute(241, "style", "font-weight: bold; text-align: left;");
                        __builder3.AddContent(242, 
#nullable restore
#line 79 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                  Strings.FarmingType

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(243, "\n                    ");
                        __builder3.OpenElement(244, "th");
                        __builder3.AddAttribute(245, "style", "font-weight: bold; text-align: left;");
                        __builder3.AddContent(246, 
#nullable restore
#line 80 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                  Strings.Hash

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.CloseElement();
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(247, "\n            ");
                        __builder3.OpenElement(248, "tbody");
#nullable restore
#line 83 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                   if (OutboundShippingManifestsViewModels != null)
                                  {
                                      // Manifest rows show only the grouping fields. Per-manifest
                                      // weights and bin counts are not listed here; they appear
                                      // only as page totals in the headings and footer.
                                      foreach (var manifest in OutboundShippingManifestsViewModels)
                                      {

#line default
#line hidden
#nullable disable
                        __builder3.OpenElement(249, "tr");
                        __builder3.OpenElement(250, "td");
                        __builder3.AddAttribute(251, "style", "text-align: left;");
                        // Product type and farming type cells further along use the view model's
                        // computed description properties rather than stored text.
                        __builder3.AddContent(252, 
#nullable restore
#line 87 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      manifest.HandlerName

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(253, "\n                            ");
                        __builder3.OpenElement(254, "td");
                        __builder3.AddAttribute(255, "style", "text-align: left;");
                        __builder3.AddContent(256, 
#nullable restore
#line 88 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      manifest.GrowerName

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(257, "\n                            ");
                        __builder3.OpenElement(258, "td");
                        __builder3.AddAttribute(259, "style", "text-align: left;");
                        __builder3.AddContent(260, 
#nullable restore
#line 89 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      manifest.FieldName

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(261, "\n                            ");
                        __builder3.OpenElement(262, "td");
                        __builder3.AddAttribute(263, "style", "text-align: left;");
                        __builder3.AddContent(264, 
#nullable restore
#line 90 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      manifest.VarietyDescription

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(265, "\n                            ");
                        __builder3.OpenElement(266, "td");
                        __builder3.AddAttribute(267, "style", "text-align: left;");
                        __builder3.AddContent(268, 
#nullable restore
#line 91 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      manifest.ProductTypeDescription

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(269, "\n                            ");
                        __builder3.OpenElement(270, "td");
                        __builder3.AddAttribute(271, "style", "text-align: left;");
                        __builder3.AddContent(272, 
#nullable restore
#line 92 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      manifest.FarmingTypeDescription

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(273, "\n                            ");
                        __builder3.OpenElement(274, "td");
                        __builder3.AddAttribute(275, "style", "text-align: left;");
                        __builder3.AddContent(276, 
#nullable restore
#line 93 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                      manifest.HashProductTypeDescription

#line default
#line hidden
#nullable disable
                        );
                        __builder3.CloseElement();
                        __builder3.CloseElement();
#nullable restore
#line 95 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                      }
                                  }

#line default
#line hidden
#nullable disable
                        __builder3.CloseElement();
                    }
                    ));
                    __builder2.CloseComponent();
                }
                ));
                __builder.CloseComponent();
                __builder.AddMarkupContent(277, "\n    ");
                __builder.OpenComponent<global::MudBlazor.MudPaper>(278);
                // The footer is pinned to the bottom edge of the window, so the weight totals and
                // action buttons stay visible however long the tables grow.
                __builder.AddComponentParameter(279, "Style", "position: fixed; bottom: 0; left: 0; right: 0; margin-top: 2px;");
                __builder.AddAttribute(280, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                    __builder2.OpenComponent<global::MudBlazor.MudDivider>(281);
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(282, "\n        ");
                    __builder2.OpenElement(283, "div");
                    __builder2.AddAttribute(284, "style", "display: flex; justify-content: space-between; margin: 5px;");
                    __builder2.OpenElement(285, "div");
                    __builder2.AddAttribute(286, "style", "display: flex;");
                    __builder2.OpenElement(287, "div");
                    __builder2.AddAttribute(288, "style", "padding-left: 5px;");
                    __builder2.OpenElement(289, "p");
                    __builder2.AddContent(290, 
#nullable restore
#line 101 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                  Strings.LoadWeight

#line default
#line hidden
#nullable disable
                    );
                    __builder2.AddContent(291, ": ");
                    // LoadWeight is the sum of the gross weights of all added bins, in pounds,
                    // converted for display. ProductWeight below uses net weights the same way.
                    // For two manifests whose bins total 12,000 and 8,500 gross pounds, LoadWeight
                    // is 20,500 before conversion.
                    __builder2.AddContent(292, 
#nullable restore
#line 101 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                       UnitConversion.ConvertWeightFromLbs(LoadWeight, Globals.DefaultWeightUnit)?.ToString("N0")

#line default
#line hidden
#nullable disable
                    );
                    __builder2.CloseElement();
                    __builder2.AddMarkupContent(293, "\n                    ");
                    __builder2.OpenElement(294, "p");
                    __builder2.AddContent(295, 
#nullable restore
#line 102 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                  Strings.ProductWeight

#line default
#line hidden
#nullable disable
                    );
                    __builder2.AddContent(296, ": ");
                    __builder2.AddContent(297, 
#nullable restore
#line 102 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                            UnitConversion.ConvertWeightFromLbs(ProductWeight, Globals.DefaultWeightUnit)?.ToString("N0")

#line default
#line hidden
#nullable disable
                    );
                    __builder2.CloseElement();
                    __builder2.CloseElement();
                    __builder2.CloseElement();
                    __builder2.AddMarkupContent(298, "\n            ");
                    __builder2.OpenElement(299, "div");
                    __builder2.AddAttribute(300, "style", "display: flex;");
#nullable restore
#line 105 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                     // Truck controls appear only for a new shipment. In modify mode neither
                     // attach button is rendered, so ShowAttachTruck cannot run and AttachedTruck
                     // stays null. As a result, CreateShipmentClicked always takes the save path
                     // without trucking information.
                     if (ShipmentID == 0)
                    {
                        // With a truck attached, the footer shows its description and a Change
                        // button; without one, it shows only the attach button. Both buttons call
                        // ShowAttachTruck.
                        if (AttachedTruck != null)
                        {

#line default
#line hidden
#nullable disable
                    __builder2.OpenComponent<global::MudBlazor.MudPaper>(301);
                    __builder2.AddComponentParameter(302, "Outlined", 
#nullable restore
#line 108 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                          true

#line default
#line hidden
#nullable disable
                    );
                    __builder2.AddComponentParameter(303, "Class", "py-1 px-3");
                    __builder2.AddAttribute(304, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                        __builder3.AddMarkupContent(305, "\n                            Truck:\n                            ");
                        __builder3.OpenComponent<global::MudBlazor.MudText>(306);
                        __builder3.AddComponentParameter(307, "Class", "object-center");
                        __builder3.AddComponentParameter(308, "Style", "font-weight:bold");
                        __builder3.AddAttribute(309, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                            // Safe to dereference here, because this branch is entered only when
                            // AttachedTruck is non-null.
                            __builder4.AddContent(310, 
#nullable restore
#line 110 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                        AttachedTruck.TruckDescription

#line default
#line hidden
#nullable disable
                            );
                        }
                        ));
                        __builder3.CloseComponent();
                    }
                    ));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(311, "\r\n                        ");
                    __builder2.OpenComponent<global::MudBlazor.MudButton>(312);
                    // Change reopens the picker through ShowAttachTruck, which first detaches the
                    // current truck, so the description disappears until a new truck is selected.
                    __builder2.AddComponentParameter(313, "OnClick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 112 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                 () => ShowAttachTruck()

#line default
#line hidden
#nullable disable
                    ));
                    __builder2.AddComponentParameter(314, "Variant", 
#nullable restore
#line 112 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                         Variant.Filled

#line default
#line hidden
#nullable disable
                    );
                    __builder2.AddComponentParameter(315, "Color", 
#nullable restore
#line 112 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                              Color.Secondary

#line default
#line hidden
#nullable disable
                    );
                    __builder2.AddAttribute(316, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                        __builder3.AddContent(317, 
#nullable restore
#line 112 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                                                                         Strings.Change

#line default
#line hidden
#nullable disable
                        );
                    }
                    ));
                    __builder2.CloseComponent();
#nullable restore
#line 113 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                        }
                        else
                        {

#line default
#line hidden
#nullable disable
                    __builder2.OpenComponent<global::MudBlazor.MudButton>(318);
                    __builder2.AddComponentParameter(319, "OnClick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 115 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                 () => ShowAttachTruck()

#line default
#line hidden
#nullable disable
                    ));
                    __builder2.AddComponentParameter(320, "Variant", 
#nullable restore
#line 115 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                         Variant.Filled

#line default
#line hidden
#nullable disable
                    );
                    __builder2.AddComponentParameter(321, "Color", 
#nullable restore
#line 115 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                              Color.Secondary

#line default
#line hidden
#nullable disable
                    );
                    __builder2.AddAttribute(322, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                        __builder3.AddContent(323, 
#nullable restore
#line 115 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                                                                               Strings.AttachTruck

#line default
#line hidden
#nullable disable
                        );
                    }
                    ));
                    __builder2.CloseComponent();
#nullable restore
#line 116 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                        }
                    }

#line default
#line hidden
#nullable disable
                    // Save is rendered in both modes and is disabled while no bins have been
                    // added. CreateShipmentClicked repeats the empty check before calling the API.
                    __builder2.OpenComponent<global::MudBlazor.MudButton>(324);
                    __builder2.AddComponentParameter(325, "OnClick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 119 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                             () => CreateShipmentClicked()

#line default
#line hidden
#nullable disable
                    ));
                    __builder2.AddComponentParameter(326, "Style", "margin-left: 10px");
                    __builder2.AddComponentParameter(327, "Variant", 
#nullable restore
#line 119 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                               Variant.Filled

#line default
#line hidden
#nullable disable
                    );
                    // Total bin count across all manifests. Zero disables the button, for example
                    // right after a new shipment page loads and before the first successful scan.
                    __builder2.AddComponentParameter(328, "Disabled", 
#nullable restore
#line 119 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                                          OutboundShippingManifestsViewModels.Sum(x => x.AddedInventoryCount) == 0

#line default
#line hidden
#nullable disable
                    );
                    __builder2.AddComponentParameter(329, "Color", 
#nullable restore
#line 119 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                                                                                                       Color.Primary

#line default
#line hidden
#nullable disable
                    );
                    __builder2.AddAttribute(330, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                        __builder3.AddContent(331, 
#nullable restore
#line 119 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                                                                                                                                      Strings.Save

#line default
#line hidden
#nullable disable
                        );
                    }
                    ));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(332, "\n                ");
                    __builder2.OpenComponent<global::MudBlazor.MudButton>(333);
                    // Cancel asks for confirmation before leaving. Nothing on this page has been
                    // sent to the API at that point, since all changes live in component state
                    // until Save.
                    __builder2.AddComponentParameter(334, "OnClick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 120 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                             () => CancelClicked()

#line default
#line hidden
#nullable disable
                    ));
                    __builder2.AddComponentParameter(335, "Style", "margin-left: 10px");
                    __builder2.AddComponentParameter(336, "Variant", 
#nullable restore
#line 120 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                               Variant.Filled

#line default
#line hidden
#nullable disable
                    );
                    __builder2.AddComponentParameter(337, "Color", 
#nullable restore
#line 120 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                              Color.Error

#line default
#line hidden
#nullable disable
                    );
                    __builder2.AddAttribute(338, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                        __builder3.AddContent(339, 
#nullable restore
#line 120 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                                                                                                                                                      Strings.Cancel

#line default
#line hidden
#nullable disable
                        );
                    }
                    ));
                    __builder2.CloseComponent();
                    __builder2.CloseElement();
                    __builder2.CloseElement();
                }
                ));
                __builder.CloseComponent();
            }
        }
        #pragma warning restore 1998
#nullable restore
#line 208 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 213 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
           
        /// <summary>
        /// Bound from the route segment: 0 means create, and a positive value means modify that
        /// shipment. It is also sent as the ID of the OutboundShipment model at save time.
        /// </summary>
        [Parameter]
        public int ShipmentID { get; set; }

        /// <summary>
        /// Per-manifest grouping of the bins chosen for this shipment, and the single source for
        /// both tables and every total. AddInventoryToShipment keeps one entry per combination of
        /// grouping fields, which FetchMatchingManifest relies on through SingleOrDefault.
        /// </summary>
        public ObservableCollection<OutboundShipmentManifestViewModel> OutboundShippingManifestsViewModels { get; set; }

        /// <summary>
        /// Flattened view over every manifest's bins. It is recomputed on each access rather than
        /// stored, so it cannot fall out of step with the manifests. Enumerating it throws if
        /// OutboundShippingManifestsViewModels is null, which in this code happens only before
        /// LoadData creates the collection.
        /// </summary>
        public IEnumerable<Inventory> AddedInventory =>
            OutboundShippingManifestsViewModels.SelectMany(man => man.AddedInventory);

        /// <summary>
        /// Bins the API reported as available for outbound shipment at this site. LoadBin moves a
        /// scanned bin out of this list into a manifest. RemoveInventory adds it back if missing,
        /// so rescanning a removed bin finds it again. A null value hides the whole page in
        /// BuildRenderTree.
        /// </summary>
        public List<Inventory> InventoryCache { get; set; }

        /// <summary>
        /// Total gross pounds across all manifests. Each manifest contributes the sum over its own
        /// bins, and a null manifest total counts as 0. The value is recomputed on every read, so
        /// the footer follows any add or remove on the next render.
        /// </summary>
        public decimal LoadWeight
        {
            get
            {
                return OutboundShippingManifestsViewModels.Sum(x => x.AddedInventoryGrossWeightLbs ?? 0);
            }
        }

        /// <summary>
        /// Same summation as LoadWeight, but over each manifest's net-weight total; the footer
        /// shows it as the product weight.
        /// </summary>
        public decimal ProductWeight
        {
            get
            {
                return OutboundShippingManifestsViewModels.Sum(x => x.AddedInventoryNetWeightLbs ?? 0);
            }
        }

        /// <summary>
        /// Trucking records returned by the unassigned-truck query for the current site and crop
        /// year. They are fetched once in LoadData and listed in the picker overlay.
        /// </summary>
        public IEnumerable<OutboundShipmentTruckingInformation> Trucks { get; set; }

        /// <summary>
        /// The truck chosen in the picker, or null. Only SelectTruck sets it to a truck, and
        /// ShowAttachTruck clears it. When it is non-null at save time, its ID is sent with the
        /// shipment.
        /// </summary>
        public OutboundShipmentTruckingInformation? AttachedTruck { get; set; }


        /// <summary>
        /// Controls the truck picker overlay and is bound two-way to the overlay's Visible
        /// parameter.
        /// </summary>
        public bool IsSelectingTruck { get; set; }

        /// <summary>
        /// Heading text, also passed to SetPageTitle when LoadData runs.
        /// </summary>
        public string? Title { get; set; }

        /// <summary>
        /// Loads everything the page needs, in this order: title, scanner hookup, empty manifest
        /// collection, available inventory, trucks, and in modify mode the bins already on the
        /// shipment. The collection must exist before any call to AddInventoryToShipment and before
        /// InventoryCache is set. The render tree uses it as soon as InventoryCache is non-null.
        /// </summary>
        protected override async Task LoadData()
        {
            // For ShipmentID 42, the title is the modify text followed by a space and 42. For 0,
            // or any non-positive value, it is the create text.
            Title = ShipmentID > 0 ? Strings.ModifyShipment + " " + ShipmentID.ToString() : Strings.CreateShipment;
            SetPageTitle(Title);
            // Subscribes before opening the scanner, so scans reported as soon as it opens reach
            // the handler. CleanUp removes this same handler.
            BarcodeScanner.BarcodeScanned += BarcodeScanner_BarcodeScanned;
            await BarcodeScanner.Open();

            // A new empty collection is assigned on each load, replacing any manifests held
            // before.
            OutboundShippingManifestsViewModels = new ObservableCollection<OutboundShipmentManifestViewModel>();


#line default
#line hidden
#nullable disable
#nullable restore
#line 237 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
            // Bins available for outbound shipment, filtered only by the current site. This
            // becomes the lookup table for scanned bin IDs.
            var inventory = await ApiProvider.Get<IOutboundShippingModule>().LoadInventoryAvailableForOutboundShipment(new InventoryFilters() { SiteID = Globals.SiteID });

#line default
#line hidden
#nullable disable

#nullable restore
#line 238 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                    // Copied into a List so that LoadBin and RemoveInventory can remove and add
                    // entries. Setting it also lifts the null guard at the top of BuildRenderTree.
                    InventoryCache = inventory.ToList();

#line default
#line hidden
#nullable disable

#nullable restore
#line 239 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                         

#line default
#line hidden
#nullable disable

#nullable restore
#line 241 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
            // The truck query is filtered by both site and crop year, unlike the inventory query
            // above, which uses the site alone.
            var trucks = await ApiProvider.Get<IOutboundShippingModule>().LoadUnassignedOutboundShipmentTruckingInformation(new OutboundShipmentTruckingInformationFilters() { SiteID = Globals.SiteID, CropYear = Globals.CropYear });

#line default
#line hidden
#nullable disable

#nullable restore
#line 242 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
                  // Stored once; the picker lists whatever this call returned for the life of the
                  // page.
                  Trucks = trucks;

#line default
#line hidden
#nullable disable
#nullable restore
#line 243 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
           

#line default
#line hidden
#nullable disable

#nullable restore
#line 244 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Platforms\Windows\ShippingPro\CreateShipment.razor"
            // Modify mode rebuilds the manifests from the shipment's saved manifests, so the page
            // starts with its current bins. Bins are fed one by one through
            // AddInventoryToShipment, so they are regrouped by this page's own grouping fields
            // rather than copied manifest by manifest.
            if (ShipmentID != 0)
            {
                // Loads the shipment's manifests with their bins through the detailed manifest
                // query, filtered by this shipment's ID.
                var currentManifests = await ApiProvider.Get<IOutboundShippingModule>().LoadOutboundShippingManifestsDetailed(new OutboundShippingManifestFilters() { OutboundShipmentID = ShipmentID });
                foreach (var manifest in currentManifests)
                {
                    foreach (var inv in manifest.Inventories)
                    {
                        // Saved bins are added directly, without the cache lookup LoadBin
                        // performs. If one is later removed, RemoveInventory adds it to
                        // InventoryCache so it can be scanned back in.
                        AddInventoryToShipment(inv);
                    }
                }
            }

#line default
#line hidden
#nullable disable
        }

        // Inventory can only be added at this screen via scanning.
        public async Task LoadBin(string barcodeData)
        {
            // Scans that do not look like a bin tag are rejected before any parse is attempted.
            // Each failure branch shows its own error message and leaves the shipment unchanged.
            if (BarcodeRegex.BinRegex.IsMatch(barcodeData))
            {
                // ParseBarcodeData yields a bin ID or null, and null leads to the invalid-ID
                // message below.
                var binID = BinBarcodeDataGenerator.ParseBarcodeData(barcodeData);
                if (binID != null)
                {
                    // Lookup in the cache of available bins. SingleOrDefault returns null when no
                    // entry matches and throws if two cached entries share the ID.
                    var bin = InventoryCache.SingleOrDefault(x => x.ID == binID);
                    if (bin != null)
                    {
                        // The bin is added, then removed from the cache. A second scan of the same
                        // bin then misses the cache and, since the bin now sits in a manifest,
                        // falls to the already-in-shipment message instead of being added twice.
                        AddInventoryToShipment(bin);
                        InventoryCache.Remove(bin);
                    }
                    else if (OutboundShippingManifestsViewModels.Any(f => f.AddedInventory.Any(v => v.ID == binID)))
                    {
                        // Reached when the scanned ID is not in the cache but one of the manifests
                        // holds it, such as on a repeat scan or for a bin loaded from an existing
                        // shipment.
                        await ShowErrorMessage(Strings.ErrorBinAlreadyInShipment);
                    }
                    else
                    {
                        // Neither cached nor in a manifest: the ID was not among the bins the API
                        // returned as available at this site.
                        await ShowErrorMessage(Strings.ErrorBinNotFoundOrNotReadyForShipment);
                    }
                }
                else
                {
                    await ShowErrorMessage(Strings.ErrorInvalidBinID);
                }
            }
            else
            {
                await ShowErrorMessage(Strings.ErrorBinTagFormat);
            }
            // Releases the hold that BarcodeScanner_BarcodeScanned set, after each branch above,
            // so the next scan is accepted. Scans that arrive before this point are dropped.
            ScannerHold = false;
        }

        /// <summary>
        /// Finds the manifest whose grouping matches the given inventory
        /// </summary>
        private OutboundShipmentManifestViewModel FetchMatchingManifest(Inventory model)
        {
            // A bin joins a manifest only when all eight fields match: grower, field, variety,
            // product type, farming type, handler, hash flag and hash product type. Nullable IDs
            // compare equal when both are null. The manifest's IsHash is derived from its bins.
            // SingleOrDefault assumes at most one manifest per key combination and would throw
            // otherwise.
            return OutboundShippingManifestsViewModels.SingleOrDefault(x => x.GrowerID == model.GrowerID && x.FieldID == model.FieldID &&
                    x.StaticVarietyID == model.StaticVarietyID && x.ProductTypeID == model.ProductTypeID &&
                    x.FarmingTypeID == model.FarmingTypeID && x.HandlerID == model.HandlerID && x.IsHash == model.IsHash && x.HashProductTypeID == model.HashProductTypeID);
        }


        /// <summary>
        /// Adds inventory to its matching manifest, creating the manifest if none matches
        /// </summary>
        public void AddInventoryToShipment(Inventory model)
        {
            // Either appends the bin to an existing matching manifest or starts a new manifest
            // seeded from this bin's fields, which keeps one manifest per key combination.
            var manifest = FetchMatchingManifest(model);
            if (manifest != null)
            {
                // Contains uses the Inventory type's equality, so a bin already held by the
                // manifest is not added a second time.
                if (!manifest.AddedInventory.Contains(model))
                {
                    manifest.AddedInventory.Add(model);
                }
            }
            else
            {
                // The new manifest takes its manifest number and every grouping field from this
                // first bin. ProductTypeID and FarmingTypeID are read through Value, so a bin
                // lacking either one throws InvalidOperationException here instead of forming a
                // manifest.
                manifest = new OutboundShipmentManifestViewModel
                {
                    ManifestNumber = model.OutboundShippingManifestNumber,
                    GrowerID = model.GrowerID,
                    GrowerName = model.GrowerName,
                    FieldID = model.FieldID,
                    FieldName = model.FieldName,
                    StaticVarietyID = model.StaticVarietyID,
                    VarietyDescription = model.VarietyDescription,
                    ProductTypeID = model.ProductTypeID!.Value,
                    FarmingTypeID = model.FarmingTypeID!.Value,
                    HandlerID = model.HandlerID,
                    HandlerName = model.HandlerName,
                    HashProductTypeID = model.HashProductTypeID,
                    HashProductTypeDescription = model.HashProductTypeDescription
                };
                // Adding the bin first means the manifest's derived IsHash, count and weights
                // already reflect it when the manifest enters the collection.
                manifest.AddedInventory.Add(model);
                OutboundShippingManifestsViewModels.Add(manifest);
            }
        }

        /// <summary>
        /// Removal is confirmed first. ShowMessageBox returns null when the dialog is dismissed
        /// without a choice and false for No, so only an explicit Yes proceeds.
        /// </summary>
        public async void RemoveInventory(Inventory model)
        {
            var response = await DialogService.ShowMessageBox(Strings.Remove, Strings.AreYouSureYouWantToRemoveThisBin, Strings.Yes, Strings.No);
            if (!(response.HasValue && response.Value)) {
                return;
            };

            // The bin's manifest is found by the same grouping keys used to add it. A manifest
            // left with no bins is dropped, so the manifest heading count and table shrink with
            // it.
            var manifest = FetchMatchingManifest(model);
            if (manifest != null)
            {
                manifest.AddedInventory.Remove(model);
                if (manifest.AddedInventory.Count() == 0)
                {
                    OutboundShippingManifestsViewModels.Remove(manifest);
                }
            }
            // The bin goes back into the available cache, so a later scan can add it again. The
            // Contains check avoids a duplicate entry, which would make LoadBin's SingleOrDefault
            // throw on the next scan of that bin.
            if (!InventoryCache.Contains(model))
            {
                InventoryCache.Add(model);
            }

            // Needed because the method is async void. The button's callback sees it return at the
            // first await and re-renders then, before the dialog is answered. Without this call,
            // the removal would not appear until some other render.
            StateHasChanged();
        }

        /// <summary>
        /// Leaves the page only after a confirmed Yes. No, or dismissing the dialog, keeps the
        /// scanned bins in place.
        /// </summary>
        private async void CancelClicked()
        {
            var result = await DialogService.ShowMessageBox(Strings.Cancel, Strings.AreYouSureYouWantToCancel, Strings.Yes, Strings.No);
            if (result.HasValue && result.Value)
            {
                NavigationService.NavigateBack();
            }
        }


        /// <summary>
        /// Opens the picker and clears the current truck first. The picker therefore always starts
        /// from no selection, and closing it with Cancel leaves no truck attached.
        /// </summary>
        public void ShowAttachTruck()
        {
            AttachedTruck = null;
            IsSelectingTruck = true;
        }

        /// <summary>
        /// Records the chosen truck and closes the picker. The row button's callback re-renders
        /// afterwards, so the footer switches to the truck description and the Change button.
        /// </summary>
        public void SelectTruck(OutboundShipmentTruckingInformation truck)
        {
            AttachedTruck = truck;
            IsSelectingTruck = false;
        }


        /// <summary>
        /// Builds the shipment header from ShipmentID, which is 0 for a new shipment, and from the
        /// global crop year and site. It then saves the current bin IDs through one of two API
        /// calls and returns to the previous page after a success message. The work runs inside the
        /// base class's ExecuteWithErrorHandlingAsync wrapper.
        /// </summary>
        public async void CreateShipmentClicked()
        {
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                OutboundShipment model = new OutboundShipment
                 {
                     ID = this.ShipmentID,
                     CropYear = Globals.CropYear,
                     SiteID = Globals.SiteID,
                 };

                // Refuses to save an empty shipment. The Save button is already disabled in this
                // case, but the check also covers any other caller of this method.
                if (AddedInventory.Count() == 0)
                {
                    await ShowErrorMessage(Strings.ErrorShipmentWithoutInventory);
                    return;
                }

                // With a truck, the save call also carries the truck's ID; otherwise the shipment
                // is saved with bins only. Both calls send the IDs of every bin across all
                // manifests, such as 101, 205 and 318 for three scanned bins; the manifest
                // grouping itself is not sent.
                if (AttachedTruck != null)
                {
                    await ApiProvider.Get<IOutboundShippingModule>().SaveOutboundShipmentWithTruckingInfo(
                                    model,
                                    AddedInventory.Select(x => x.ID).ToList(),
                                    AttachedTruck.ID
                                );
                }
                else
                {
                    await ApiProvider.Get<IOutboundShippingModule>().SaveOutboundShipment(
                                    model,
                                    AddedInventory.Select(x => x.ID).ToList()
                                );
                }

                // Navigation back waits for the user to close the success box. It only follows a
                // save that did not throw, since an exception leaves the lambda before this point.
                await DialogService.ShowMessageBox(Strings.Success, Strings.ShipmentSuccessfullySubmitted, "OK");
                NavigationService.NavigateBack();

            });
        }

        /// <summary>
        /// Handler for the scanner's event. InvokeAsync moves the work onto the component's
        /// renderer context, where component state can be changed and StateHasChanged called.
        /// ScannerHold causes scans that arrive while one is still being handled to be ignored
        /// rather than queued; LoadBin clears it when done.
        /// </summary>
        public void BarcodeScanner_BarcodeScanned(object? sender, string data)
        {
            InvokeAsync(async () =>
            {
                if (!ScannerHold)
                {
                    ScannerHold = true;
                    await LoadBin(data);
                    // Re-renders after the scan so the moved bin, counts and weights show. This
                    // path is not a component event callback, so no render would happen otherwise.
                    StateHasChanged();
                }
            });
        }

        private void ScanDialogDismissed()
        {
            NavigationService.NavigateBack();
        }

        /// <summary>
        /// Removes the handler added in LoadData. Otherwise the scanner would keep this page
        /// reachable through its event and keep invoking the handler after the page is gone.
        /// </summary>
        protected override void CleanUp()
        {
            BarcodeScanner.BarcodeScanned -= BarcodeScanner_BarcodeScanned;
        }

        /// <summary>
        /// Overrides the base class's back-navigation flag to false. Within this page, leaving goes
        /// through the Cancel confirmation or a successful save, and both call NavigateBack.
        /// </summary>
        public override bool CanNavigateBack => false;

        /// <summary>
        /// Holds the bins of one manifest together with the grouping fields copied from its first
        /// bin. Counts, weights, IsHash and both description texts are computed from current values
        /// on each read, so they need no updating when bins are added or removed.
        /// </summary>
        public class OutboundShipmentManifestViewModel
        {
            public OutboundShipmentManifestViewModel()
            {
                // Created here so AddedInventory is never null on a new manifest, which
                // AddInventoryToShipment relies on when it adds the first bin.
                AddedInventory = new ObservableCollection<Inventory>();
            }

            /// <summary>
            /// Taken from the first bin's OutboundShippingManifestNumber. It is not one of the
            /// grouping keys, so bins with different numbers but matching keys share this manifest.
            /// </summary>
            public string? ManifestNumber { get; set; }
            public int? GrowerID { get; set; }
            public string? GrowerName { get; set; }
            public int? FieldID { get; set; }
            public string? FieldName { get; set; }
            public int HandlerID { get; set; }
            public string? HandlerName { get; set; }
            public int? StaticVarietyID { get; set; }
            public string? VarietyDescription { get; set; }
            public ProductType ProductTypeID { get; set; }
            /// <summary>
            /// Display text derived from the enum value each time it is read, used in the manifest
            /// table's product type column.
            /// </summary>
            public string ProductTypeDescription => ProductTypeID.GetEnumDescription();
            public FarmingType FarmingTypeID { get; set; }
            public string FarmingTypeDescription => FarmingTypeID.GetEnumDescription();
            public int? HashProductTypeID { get; set; }
            public string? HashProductTypeDescription { get; set; }

            public ObservableCollection<Inventory> AddedInventory { get; set; }

            /// <summary>
            /// Bin count used by the Bins heading and by the Save button's disabled state.
            /// </summary>
            public int AddedInventoryCount => AddedInventory.Count();

            /// <summary>
            /// Sum of the bins' gross pounds, which LoadWeight adds up across manifests. Bins of
            /// 2,000 and 2,150 pounds give 4,150.
            /// </summary>
            public decimal? AddedInventoryGrossWeightLbs => AddedInventory.Sum(x => x.GrossWeightLbs);

            /// <summary>
            /// Sum of the bins' net pounds, which ProductWeight adds up across manifests in the
            /// same way.
            /// </summary>
            public decimal? AddedInventoryNetWeightLbs => AddedInventory.Sum(x => x.NetWeightLbs);

            /// <summary>
            /// True when any bin in the manifest is hash, and false for an empty manifest.
            /// FetchMatchingManifest compares this value against a new bin's IsHash.
            /// </summary>
            public bool IsHash => AddedInventory.Any(x => x.IsHash);
        }

        /// <summary>
        /// Set by BarcodeScanner_BarcodeScanned before LoadBin and cleared at the end of LoadBin.
        /// While it is true, incoming scans are discarded.
        /// </summary>
        public bool ScannerHold = false;
#line default
#line hidden
#nullable disable
    }
}
#pragma warning restore 1591
