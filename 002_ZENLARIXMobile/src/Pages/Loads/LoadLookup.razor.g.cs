#pragma warning disable 1591

namespace ZENLARIX.Mobile.Pages.Loads
{
    #line default
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
#nullable restore
#line 1 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using System.Net.Http;

#line default
#line hidden
#nullable disable
    using Microsoft.AspNetCore.Authorization;
#nullable restore
#line 2 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using Microsoft.AspNetCore.Components.Authorization;

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using Microsoft.AspNetCore.Components.Forms;

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using Microsoft.AspNetCore.Components.Routing;

#line default
#line hidden
#nullable disable
#nullable restore
#line 5 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using Microsoft.AspNetCore.Components.Web;

#line default
#line hidden
#nullable disable
#nullable restore
#line 6 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using static Microsoft.AspNetCore.Components.Web.RenderMode;

#line default
#line hidden
#nullable disable
#nullable restore
#line 7 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using Microsoft.AspNetCore.Components.Web.Virtualization;

#line default
#line hidden
#nullable disable
#nullable restore
#line 8 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using MudBlazor;

#line default
#line hidden
#nullable disable
#nullable restore
#line 9 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX;

#line default
#line hidden
#nullable disable
#nullable restore
#line 10 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX.Services;

#line default
#line hidden
#nullable disable
#nullable restore
#line 11 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX.Models;

#line default
#line hidden
#nullable disable
#nullable restore
#line 12 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 13 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 14 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 15 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 16 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 17 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 18 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX.Utilities;

#line default
#line hidden
#nullable disable
#nullable restore
#line 19 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX.Api;

#line default
#line hidden
#nullable disable
#nullable restore
#line 20 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 21 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX.Mobile.Components;

#line default
#line hidden
#nullable disable
#nullable restore
#line 22 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX.Mobile.Pages;

#line default
#line hidden
#nullable disable
#nullable restore
#line 24 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using BriteLor;

#line default
#line hidden
#nullable disable
#nullable restore
#line 25 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 26 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX.Models.Read;

#line default
#line hidden
#nullable disable
#nullable restore
#line 27 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX.Services;

#line default
#line hidden
#nullable disable
#nullable restore
#line 28 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using Microsoft.AspNetCore.Components;

#line default
#line hidden
#nullable disable
    using Microsoft.Maui.Controls.Xaml;
#nullable restore
#line 31 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX.Mobile;

#line default
#line hidden
#nullable disable
#nullable restore
#line 32 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX.Mobile.Components;

#line default
#line hidden
#nullable disable
#nullable restore
#line 33 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX.Mobile.DataAccess;

#line default
#line hidden
#nullable disable
#nullable restore
#line 34 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX.Mobile.NativeXaml;

#line default
#line hidden
#nullable disable
#nullable restore
#line 35 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX.Mobile.Pages;

#line default
#line hidden
#nullable disable
#nullable restore
#line 36 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX.Mobile.Services;

#line default
#line hidden
#nullable disable
#nullable restore
#line 37 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 38 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 39 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 40 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 41 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using MudBlazor;

#line default
#line hidden
#nullable disable
#nullable restore
#line 42 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX.Services;

#line default
#line hidden
#nullable disable
#nullable restore
#line 43 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX.Models;

#line default
#line hidden
#nullable disable
#nullable restore
#line 44 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX.Utilities;

#line default
#line hidden
#nullable disable
#nullable restore
#line 45 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using ZENLARIX.Models.Read.Growers;

#line default
#line hidden
#nullable disable
#nullable restore
#line 46 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using System.Collections.Concurrent;

#line default
#line hidden
#nullable disable
#nullable restore
#line 47 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 48 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 49 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using System.ComponentModel;

#line default
#line hidden
#nullable disable
#nullable restore
#line 50 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 51 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using System.Diagnostics.CodeAnalysis;

#line default
#line hidden
#nullable disable
#nullable restore
#line 52 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using System.Drawing;

#line default
#line hidden
#nullable disable
#nullable restore
#line 53 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 54 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using System.Linq;

#line default
#line hidden
#nullable disable
#nullable restore
#line 55 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using System.Linq.Expressions;

#line default
#line hidden
#nullable disable
#nullable restore
#line 56 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using System.Net.Http.Json;

#line default
#line hidden
#nullable disable
#nullable restore
#line 57 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 58 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using System.Runtime.CompilerServices;

#line default
#line hidden
#nullable disable
#nullable restore
#line 59 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using System.Security.Claims;

#line default
#line hidden
#nullable disable
#nullable restore
#line 60 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 61 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using System.Text.Json;

#line default
#line hidden
#nullable disable
#nullable restore
#line 62 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using System.Text.Json.Serialization;

#line default
#line hidden
#nullable disable
#nullable restore
#line 63 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 64 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\_Imports.razor"
using Microsoft.Maui.Graphics;

#line default
#line hidden
#nullable disable
    using Microsoft.AspNetCore.Components.Web;
    using BriteLor.Properties;
    using ZENLARIX.Models.Read.Loads;
    using ZENLARIX.Models.Read.Varieties;
    [global::Microsoft.AspNetCore.Components.RouteAttribute("/Loads/LoadLookup")]
    public class LoadLookup : ZENLARIX.Mobile.Components.StandardComponent
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "style", "display: grid; justify-content: right;");
            __builder.AddAttribute(2, "b-ia40flukkf");
            __builder.OpenComponent<global::MudBlazor.MudButton>(3);
            __builder.AddComponentParameter(4, "Variant", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Variant>((global::MudBlazor.Variant)(
#nullable restore
#line 4 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                               MudBlazor.Variant.Filled

#line default
#line hidden
#nullable disable
            )));
            __builder.AddComponentParameter(5, "Color", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Color>((global::MudBlazor.Color)(
#nullable restore
#line 4 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                        MudBlazor.Color.Primary

#line default
#line hidden
#nullable disable
            )));
            __builder.AddComponentParameter(6, "OnClick", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 4 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                          ScanLoadClicked

#line default
#line hidden
#nullable disable
            )));
            __builder.AddAttribute(7, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddContent(8, 
#nullable restore
#line 6 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
           Strings.ScanLoadTag

#line default
#line hidden
#nullable disable
                );
            }
            ));
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.AddMarkupContent(9, "\n    ");
            __builder.OpenComponent<global::MudBlazor.MudStack>(10);
            __builder.AddComponentParameter(11, "id", (object)
#nullable restore
#line 9 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
          "unique_id_scroll_section"

#line default
#line hidden
#nullable disable
            );
            __builder.AddAttribute(12, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<global::MudBlazor.MudAutocomplete<global::ZENLARIX.Models.Read.Growers.Grower>>(13);
                __builder2.AddComponentParameter(14, "Label", (object)"Search by Grower...");
                __builder2.AddComponentParameter(15, "SearchFunc", (object)new global::System.Func<string, global::System.Threading.CancellationToken, global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::ZENLARIX.Models.Read.Growers.Grower>>>(
#nullable restore
#line 11 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                        GrowerSearch

#line default
#line hidden
#nullable disable
                ));
                __builder2.AddComponentParameter(16, "ResetValueOnEmptyText", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(
#nullable restore
#line 12 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                             true

#line default
#line hidden
#nullable disable
                ));
                __builder2.AddComponentParameter(17, "CoerceText", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(
#nullable restore
#line 12 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                      true

#line default
#line hidden
#nullable disable
                ));
                __builder2.AddComponentParameter(18, "CoerceValue", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(
#nullable restore
#line 12 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                                           true

#line default
#line hidden
#nullable disable
                ));
                __builder2.AddComponentParameter(19, "ShowProgressIndicator", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(
#nullable restore
#line 13 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                       true

#line default
#line hidden
#nullable disable
                ));
                __builder2.AddComponentParameter(20, "ValueChanged", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::ZENLARIX.Models.Read.Growers.Grower>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::ZENLARIX.Models.Read.Growers.Grower>(this, 
#nullable restore
#line 13 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                                  GrowerSelected

#line default
#line hidden
#nullable disable
                )));
                __builder2.AddComponentParameter(21, "ToStringFunc", (object)new global::System.Func<global::ZENLARIX.Models.Read.Growers.Grower, string>(
#nullable restore
#line 11 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                            (Grower e) => e?.CurrentGrowerInformation.Identification.Name ?? ""

#line default
#line hidden
#nullable disable
                ));
                __builder2.CloseComponent();
                
#nullable restore
#line 14 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                 if (GrowerLoads != null)
                {

#line default
#line hidden
#nullable disable
                    __builder2.OpenComponent<global::MudBlazor.MudPaper>(22);
                    __builder2.AddAttribute(23, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                        __builder3.OpenComponent<global::MudBlazor.MudStack>(24);
                        __builder3.AddComponentParameter(25, "Row", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(
#nullable restore
#line 16 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                           true

#line default
#line hidden
#nullable disable
                        ));
                        __builder3.AddAttribute(26, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                            __builder4.OpenComponent<global::MudBlazor.MudSelect<global::ZENLARIX.Models.Read.Varieties.Variety>>(27);
                            __builder4.AddComponentParameter(28, "Label", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(
#nullable restore
#line 18 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                        Strings.Varieties

#line default
#line hidden
#nullable disable
                            ));
                            __builder4.AddComponentParameter(29, "AnchorOrigin", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Origin>((global::MudBlazor.Origin)(
#nullable restore
#line 18 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                                                Origin.BottomCenter

#line default
#line hidden
#nullable disable
                            )));
                            __builder4.AddComponentParameter(30, "ValueChanged", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::ZENLARIX.Models.Read.Varieties.Variety>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::ZENLARIX.Models.Read.Varieties.Variety>(this, 
#nullable restore
#line 18 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                                             FilterLoads

#line default
#line hidden
#nullable disable
                            )));
                            __builder4.AddComponentParameter(31, "Clearable", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(
#nullable restore
#line 18 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                                                                        true

#line default
#line hidden
#nullable disable
                            ));
                            __builder4.AddComponentParameter(32, "OnClearButtonClick", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 18 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                                                                                                       VarietyFilterCleared

#line default
#line hidden
#nullable disable
                            )));
                            __builder4.AddComponentParameter(33, "ToStringFunc", (object)new global::System.Func<global::ZENLARIX.Models.Read.Varieties.Variety, string>(
#nullable restore
#line 18 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                                                                                                                                               (Variety e) => e?.Description ?? ""

#line default
#line hidden
#nullable disable
                            ));
                            __builder4.AddAttribute(34, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                
#nullable restore
#line 18 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                 if (LoadVarieties != null)
                                {

#line default
#line hidden
#nullable disable
                                    
#nullable restore
#line 19 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                     foreach (Variety item in LoadVarieties)
                                    {

#line default
#line hidden
#nullable disable
                                        __Blazor.ZENLARIX.Mobile.Pages.Loads.LoadLookup.TypeInference.CreateMudSelectItem_0(__builder5, 35, 36, 
#nullable restore
#line 19 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                  item

#line default
#line hidden
#nullable disable
                        );
                    }
                }

#line default
#line hidden
#nullable disable
                            }
                            ));
                            __builder4.CloseComponent();
                            __builder4.AddMarkupContent(37, "\n                    ");
                            __builder4.OpenComponent<global::MudBlazor.MudSelect<global::ZENLARIX.Models.Read.Growers.Field>>(38);
                            __builder4.AddComponentParameter(39, "Label", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(
#nullable restore
#line 24 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                        Strings.Fields

#line default
#line hidden
#nullable disable
                            ));
                            __builder4.AddComponentParameter(40, "AnchorOrigin", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Origin>((global::MudBlazor.Origin)(
#nullable restore
#line 24 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                                              Origin.BottomCenter

#line default
#line hidden
#nullable disable
                            )));
                            __builder4.AddComponentParameter(41, "ValueChanged", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::ZENLARIX.Models.Read.Growers.Field>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::ZENLARIX.Models.Read.Growers.Field>(this, 
#nullable restore
#line 24 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                                           FilterLoads

#line default
#line hidden
#nullable disable
                            )));
                            __builder4.AddComponentParameter(42, "Clearable", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(
#nullable restore
#line 24 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                                                                      true

#line default
#line hidden
#nullable disable
                            ));
                            __builder4.AddComponentParameter(43, "OnClearButtonClick", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 24 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                                                                                                     FieldFilterCleared

#line default
#line hidden
#nullable disable
                            )));
                            __builder4.AddComponentParameter(44, "ToStringFunc", (object)new global::System.Func<global::ZENLARIX.Models.Read.Growers.Field, string>(
#nullable restore
#line 24 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                                                                                                                                  (Field e) => e?.CurrentFieldInformation.Name ?? ""

#line default
#line hidden
#nullable disable
                            ));
                            __builder4.AddAttribute(45, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                
#nullable restore
#line 24 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                 if (LoadFields != null)
                                {

#line default
#line hidden
#nullable disable
                                    
#nullable restore
#line 25 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                     foreach (Field item in LoadFields)
                                    {

#line default
#line hidden
#nullable disable
                                        __Blazor.ZENLARIX.Mobile.Pages.Loads.LoadLookup.TypeInference.CreateMudSelectItem_1(__builder5, 46, 47, 
#nullable restore
#line 25 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                    item

#line default
#line hidden
#nullable disable
                        );
                    }
                }

#line default
#line hidden
#nullable disable
                            }
                            ));
                            __builder4.CloseComponent();
                        }
                        ));
                        __builder3.CloseComponent();
                        __builder3.AddMarkupContent(48, "\n                ");
                        __builder3.OpenComponent<global::MudBlazor.MudStack>(49);
                        __builder3.AddAttribute(50, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                            __builder4.OpenComponent<global::MudBlazor.MudText>(51);
                            __builder4.AddComponentParameter(52, "Align", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Align>((global::MudBlazor.Align)(
#nullable restore
#line 30 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                       Align.Center

#line default
#line hidden
#nullable disable
                            )));
                            __builder4.AddAttribute(53, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                __builder5.AddContent(54, "Totals");
                            }
                            ));
                            __builder4.CloseComponent();
                            __builder4.AddMarkupContent(55, "\n                    ");
                            __builder4.OpenElement(56, "div");
                            __builder4.AddAttribute(57, "class", "totals_grid");
                            __builder4.AddAttribute(58, "b-ia40flukkf");
                            __builder4.OpenElement(59, "div");
                            __builder4.AddAttribute(60, "b-ia40flukkf");
                            __builder4.OpenComponent<global::MudBlazor.MudText>(61);
                            __builder4.AddComponentParameter(62, "Class", (object)"pr-4");
                            __builder4.AddComponentParameter(63, "Style", (object)"font-weight: bold;");
                            __builder4.AddAttribute(64, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                __builder5.AddContent(65, 
#nullable restore
#line 32 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                            Strings.NumberOfLoads

#line default
#line hidden
#nullable disable
                                );
                                __builder5.AddContent(66, ":");
                            }
                            ));
                            __builder4.CloseComponent();
                            __builder4.AddMarkupContent(67, "\n                            ");
                            __builder4.OpenComponent<global::MudBlazor.MudText>(68);
                            __builder4.AddAttribute(69, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                __builder5.AddContent(70, 
#nullable restore
#line 33 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                      FilteredGrowerLoads.Count()

#line default
#line hidden
#nullable disable
                                );
                            }
                            ));
                            __builder4.CloseComponent();
                            __builder4.CloseElement();
                            __builder4.AddMarkupContent(71, "\n                        ");
                            __builder4.OpenElement(72, "div");
                            __builder4.AddAttribute(73, "b-ia40flukkf");
                            __builder4.OpenComponent<global::MudBlazor.MudText>(74);
                            __builder4.AddComponentParameter(75, "Class", (object)"pr-4");
                            __builder4.AddComponentParameter(76, "Style", (object)"font-weight: bold;");
                            __builder4.AddAttribute(77, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                __builder5.AddContent(78, 
#nullable restore
#line 35 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                            Strings.Gross

#line default
#line hidden
#nullable disable
                                );
                                __builder5.AddContent(79, ":");
                            }
                            ));
                            __builder4.CloseComponent();
                            __builder4.AddMarkupContent(80, "\n                            ");
                            __builder4.OpenComponent<global::MudBlazor.MudText>(81);
                            __builder4.AddAttribute(82, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                __builder5.AddContent(83, 
#nullable restore
#line 36 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                      UnitConversion.ConvertWeightFromLbs(FilteredGrowerLoads.Sum(x => x.GrossWeightLbs), Globals.DefaultWeightUnit)?.ToString("N0")

#line default
#line hidden
#nullable disable
                                );
                            }
                            ));
                            __builder4.CloseComponent();
                            __builder4.CloseElement();
                            __builder4.AddMarkupContent(84, "\n                        ");
                            __builder4.OpenElement(85, "div");
                            __builder4.AddAttribute(86, "b-ia40flukkf");
                            __builder4.OpenComponent<global::MudBlazor.MudText>(87);
                            __builder4.AddComponentParameter(88, "Class", (object)"pr-4");
                            __builder4.AddComponentParameter(89, "Style", (object)"font-weight: bold;");
                            __builder4.AddAttribute(90, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                __builder5.AddContent(91, 
#nullable restore
#line 38 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                            Strings.TareWeight

#line default
#line hidden
#nullable disable
                                );
                                __builder5.AddContent(92, ":");
                            }
                            ));
                            __builder4.CloseComponent();
                            __builder4.AddMarkupContent(93, "\n                            ");
                            __builder4.OpenComponent<global::MudBlazor.MudText>(94);
                            __builder4.AddAttribute(95, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                __builder5.AddContent(96, 
#nullable restore
#line 39 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                      UnitConversion.ConvertWeightFromLbs(FilteredGrowerLoads.Sum(x => x.TareWeightLbs), Globals.DefaultWeightUnit)?.ToString("N0")

#line default
#line hidden
#nullable disable
                                );
                            }
                            ));
                            __builder4.CloseComponent();
                            __builder4.CloseElement();
                            __builder4.AddMarkupContent(97, "\n                        ");
                            __builder4.OpenElement(98, "div");
                            __builder4.AddAttribute(99, "b-ia40flukkf");
                            __builder4.OpenComponent<global::MudBlazor.MudText>(100);
                            __builder4.AddComponentParameter(101, "Class", (object)"pr-4");
                            __builder4.AddComponentParameter(102, "Style", (object)"font-weight: bold;");
                            __builder4.AddAttribute(103, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                __builder5.AddContent(104, 
#nullable restore
#line 41 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                            Strings.NetWeight

#line default
#line hidden
#nullable disable
                                );
                                __builder5.AddContent(105, ":");
                            }
                            ));
                            __builder4.CloseComponent();
                            __builder4.AddMarkupContent(106, "\n                            ");
                            __builder4.OpenComponent<global::MudBlazor.MudText>(107);
                            __builder4.AddAttribute(108, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                __builder5.AddContent(109, 
#nullable restore
#line 42 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                      UnitConversion.ConvertWeightFromLbs(FilteredGrowerLoads.Sum(x => x.NetWeightLbs), Globals.DefaultWeightUnit)?.ToString("N0")

#line default
#line hidden
#nullable disable
                                );
                            }
                            ));
                            __builder4.CloseComponent();
                            __builder4.CloseElement();
                            __builder4.CloseElement();
                        }
                        ));
                        __builder3.CloseComponent();
                    }
                    ));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(110, "\n            ");
                    __builder2.OpenComponent<global::MudBlazor.MudDataGrid<global::ZENLARIX.Models.Read.Loads.Load>>(111);
                    __builder2.AddComponentParameter(112, "Items", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Collections.Generic.IEnumerable<global::ZENLARIX.Models.Read.Loads.Load>>(
#nullable restore
#line 51 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                        FilteredGrowerLoads

#line default
#line hidden
#nullable disable
                    ));
                    __builder2.AddComponentParameter(113, "FixedHeader", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(
#nullable restore
#line 51 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                   true

#line default
#line hidden
#nullable disable
                    ));
                    __builder2.AddComponentParameter(114, "Hover", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(
#nullable restore
#line 52 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                           true

#line default
#line hidden
#nullable disable
                    ));
                    __builder2.AddComponentParameter(115, "SelectedItemChanged", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::ZENLARIX.Models.Read.Loads.Load>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::ZENLARIX.Models.Read.Loads.Load>(this, 
#nullable restore
#line 52 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                 LoadSelected

#line default
#line hidden
#nullable disable
                    )));
                    __builder2.AddComponentParameter(116, "Striped", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(
#nullable restore
#line 53 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                           true

#line default
#line hidden
#nullable disable
                    ));
                    __builder2.AddComponentParameter(117, "Height", (object)
#nullable restore
#line 54 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                    "calc(100vh - 23.5em)"

#line default
#line hidden
#nullable disable
                    );
                    __builder2.AddAttribute(118, "Columns", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                        __Blazor.ZENLARIX.Mobile.Pages.Loads.LoadLookup.TypeInference.CreatePropertyColumn_2(__builder3, 119, default(global::ZENLARIX.Models.Read.Loads.Load), 120, 
#nullable restore
#line 56 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                             f => f.ID

#line default
#line hidden
#nullable disable
                        , 121, 
#nullable restore
#line 56 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                     Strings.LoadID

#line default
#line hidden
#nullable disable
                        );
                        __builder3.AddMarkupContent(122, "\n                    ");
                        __Blazor.ZENLARIX.Mobile.Pages.Loads.LoadLookup.TypeInference.CreatePropertyColumn_3(__builder3, 123, default(global::ZENLARIX.Models.Read.Loads.Load), 124, 
#nullable restore
#line 57 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                             f => f.FieldName

#line default
#line hidden
#nullable disable
                        , 125, 
#nullable restore
#line 57 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                            Strings.Field

#line default
#line hidden
#nullable disable
                        );
                        __builder3.AddMarkupContent(126, "\n                    ");
                        __Blazor.ZENLARIX.Mobile.Pages.Loads.LoadLookup.TypeInference.CreatePropertyColumn_4(__builder3, 127, default(global::ZENLARIX.Models.Read.Loads.Load), 128, 
#nullable restore
#line 58 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                             f => f.VarietyDescription

#line default
#line hidden
#nullable disable
                        , 129, 
#nullable restore
#line 58 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                                        Strings.Variety

#line default
#line hidden
#nullable disable
                        );
                        __builder3.AddMarkupContent(130, "\n                    ");
                        __Blazor.ZENLARIX.Mobile.Pages.Loads.LoadLookup.TypeInference.CreatePropertyColumn_5(__builder3, 131, default(global::ZENLARIX.Models.Read.Loads.Load), 132, 
#nullable restore
#line 59 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                             f => f.PreferredRunProductTypeDescription

#line default
#line hidden
#nullable disable
                        , 133, 
#nullable restore
#line 59 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                                                                Strings.Type

#line default
#line hidden
#nullable disable
                        );
                        __builder3.AddMarkupContent(134, "\n                    ");
                        __Blazor.ZENLARIX.Mobile.Pages.Loads.LoadLookup.TypeInference.CreateWeightColumn_6(__builder3, 135, default(global::ZENLARIX.Models.Read.Loads.Load), 136, 
#nullable restore
#line 60 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                         f => f.NetWeightLbs

#line default
#line hidden
#nullable disable
                        , 137, 
#nullable restore
#line 60 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
                                                                       Strings.NetWeight

#line default
#line hidden
#nullable disable
                        );
                    }
                    ));
                    __builder2.CloseComponent();
                }
            }
            ));
            __builder.CloseComponent();
        }
        #pragma warning restore 1998
#nullable restore
#line 68 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
       
    public string GrowerSearchString { get; set; }

    public Grower Grower { get; set; }
    public IEnumerable<Grower> Growers { get; set; }
    public IEnumerable<Load> GrowerLoads { get; set; }
    public List<Load> FilteredGrowerLoads { get; set; }

    public List<Variety> LoadVarieties { get; set; }
    public List<Field> LoadFields { get; set; }

    protected async override Task LoadData()
    {
        SetPageTitle(Strings.LoadLookup);
        Growers = await ApiProvider.Get<IGrowerModule>().Load();
    }

    async Task GrowerSelected(Grower grower)
    {
        Grower = grower;
        if (grower != null)
        {
            GrowerLoads = await ApiProvider.Get<ILoadModule>().Load(new LoadFilters { GrowerID = Grower.ID });
            FilteredGrowerLoads = GrowerLoads.ToList();
            await LoadFilters();
        }
    }

    async Task LoadFilters()
    {
        await ExecuteWithErrorHandlingAsync(async () =>
        {
            var varieties = await ApiProvider.Get<IVarietyModule>().Load();
            LoadVarieties = varieties.Where(x => FilteredGrowerLoads.Select(y => y.StaticVarietyID).Contains(x.StaticVarietyID)).ToList();
            var fields = await ApiProvider.Get<IFieldModule>().Load();
            LoadFields = fields.Where(x => FilteredGrowerLoads.Select(y => y.FieldID).Contains(x.CurrentFieldInformation.FieldID)).ToList();
        });
    }

    public Variety variety;
    public Field? field;
    void FilterLoads(object value = null)
    {
        FilteredGrowerLoads = GrowerLoads.ToList();
        if (value is Variety)
            variety = value as Variety;
        if (value is Field)
            field = value as Field;

        if (variety != null)
            FilteredGrowerLoads = FilteredGrowerLoads.Where(x => x.StaticVarietyID == variety?.StaticVarietyID).ToList();
        if (field != null)
            FilteredGrowerLoads = FilteredGrowerLoads.Where(x => x.FieldID == field?.ID).ToList();

        this.StateHasChanged();
    }

    private void VarietyFilterCleared()
    {
        variety = null;
        FilterLoads();
    }

    private void FieldFilterCleared()
    {
        field = null;
        FilterLoads();
    }

    async Task<IEnumerable<Grower>> GrowerSearch(string value, CancellationToken token)
    {
        if (string.IsNullOrWhiteSpace(value))
            return Growers.OrderBy(x => x.CurrentGrowerInformation.Identification.Name);
        return Growers.Where(x => x.CurrentGrowerInformation.Identification.Name.Contains(value, StringComparison.InvariantCultureIgnoreCase)).OrderBy(x => x.CurrentGrowerInformation.Identification.Name);
    }

    private void LoadSelected(Load load)
    {
        NavigationService.NavigateTo($"/loads/loaddetails/{load.ID}");
    }

    private async Task ScanLoadClicked()
    {
        var page = new ScanDialog(BarcodeRegex.LoadRegex, result =>
        {
            if (result != null)
            {
                var ID = int.Parse(result.Substring(2));
                NavigationService.NavigateTo($"/loads/loaddetails/{ID}");
            }
            else
                NavigationService.NavigateBack();
        }, () =>
        {
            NavigationService.NavigateBack();
        });
        await Microsoft.Maui.Controls.Application.Current.MainPage.Navigation.PushModalAsync(page);
    }

    public override bool CanRefresh => true;
#line default
#line hidden
#nullable disable
    }
}
namespace __Blazor.ZENLARIX.Mobile.Pages.Loads.LoadLookup
{
    using global::ZENLARIX.Mobile.Components.DataGrid;
    using global::ZENLARIX.Mobile.Components;
    #line hidden
    internal static class TypeInference
    {
        public static void CreateMudSelectItem_0<T>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, T __arg0)
        {
            __builder.OpenComponent<global::MudBlazor.MudSelectItem<T>>(seq);
            __builder.AddComponentParameter(__seq0, "Value", __arg0);
            __builder.CloseComponent();
        }
        public static void CreateMudSelectItem_1<T>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, T __arg0)
        {
            __builder.OpenComponent<global::MudBlazor.MudSelectItem<T>>(seq);
            __builder.AddComponentParameter(__seq0, "Value", __arg0);
            __builder.CloseComponent();
        }
        public static void CreatePropertyColumn_2<
#nullable restore
#line 56 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
T

#line default
#line hidden
#nullable disable
        , 
#nullable restore
#line 56 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
        TProperty

#line default
#line hidden
#nullable disable
        >(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder25, int seq, T __arg0, int __seq1, global::System.Linq.Expressions.Expression<global::System.Func<
#nullable restore
#line 56 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
T

#line default
#line hidden
#nullable disable
        , 
#nullable restore
#line 56 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
        TProperty

#line default
#line hidden
#nullable disable
        >> __arg1, int __seq2, global::System.String __arg2)
        {
            __builder25.OpenComponent<global::MudBlazor.PropertyColumn<
#nullable restore
#line 56 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
T

#line default
#line hidden
#nullable disable
            , 
#nullable restore
#line 56 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
            TProperty

#line default
#line hidden
#nullable disable
            >>(seq);
            __builder25.AddComponentParameter(__seq1, "Property", __arg1);
            __builder25.AddComponentParameter(__seq2, "Title", __arg2);
            __builder25.CloseComponent();
        }
        public static void CreatePropertyColumn_3<
#nullable restore
#line 57 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
T

#line default
#line hidden
#nullable disable
        , 
#nullable restore
#line 57 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
        TProperty

#line default
#line hidden
#nullable disable
        >(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder25, int seq, T __arg0, int __seq1, global::System.Linq.Expressions.Expression<global::System.Func<
#nullable restore
#line 57 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
T

#line default
#line hidden
#nullable disable
        , 
#nullable restore
#line 57 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
        TProperty

#line default
#line hidden
#nullable disable
        >> __arg1, int __seq2, global::System.String __arg2)
        {
            __builder25.OpenComponent<global::MudBlazor.PropertyColumn<
#nullable restore
#line 57 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
T

#line default
#line hidden
#nullable disable
            , 
#nullable restore
#line 57 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
            TProperty

#line default
#line hidden
#nullable disable
            >>(seq);
            __builder25.AddComponentParameter(__seq1, "Property", __arg1);
            __builder25.AddComponentParameter(__seq2, "Title", __arg2);
            __builder25.CloseComponent();
        }
        public static void CreatePropertyColumn_4<
#nullable restore
#line 58 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
T

#line default
#line hidden
#nullable disable
        , 
#nullable restore
#line 58 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
        TProperty

#line default
#line hidden
#nullable disable
        >(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder25, int seq, T __arg0, int __seq1, global::System.Linq.Expressions.Expression<global::System.Func<
#nullable restore
#line 58 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
T

#line default
#line hidden
#nullable disable
        , 
#nullable restore
#line 58 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
        TProperty

#line default
#line hidden
#nullable disable
        >> __arg1, int __seq2, global::System.String __arg2)
        {
            __builder25.OpenComponent<global::MudBlazor.PropertyColumn<
#nullable restore
#line 58 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
T

#line default
#line hidden
#nullable disable
            , 
#nullable restore
#line 58 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
            TProperty

#line default
#line hidden
#nullable disable
            >>(seq);
            __builder25.AddComponentParameter(__seq1, "Property", __arg1);
            __builder25.AddComponentParameter(__seq2, "Title", __arg2);
            __builder25.CloseComponent();
        }
        public static void CreatePropertyColumn_5<
#nullable restore
#line 59 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
T

#line default
#line hidden
#nullable disable
        , 
#nullable restore
#line 59 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
        TProperty

#line default
#line hidden
#nullable disable
        >(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder25, int seq, T __arg0, int __seq1, global::System.Linq.Expressions.Expression<global::System.Func<
#nullable restore
#line 59 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
T

#line default
#line hidden
#nullable disable
        , 
#nullable restore
#line 59 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
        TProperty

#line default
#line hidden
#nullable disable
        >> __arg1, int __seq2, global::System.String __arg2)
        {
            __builder25.OpenComponent<global::MudBlazor.PropertyColumn<
#nullable restore
#line 59 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
T

#line default
#line hidden
#nullable disable
            , 
#nullable restore
#line 59 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
            TProperty

#line default
#line hidden
#nullable disable
            >>(seq);
            __builder25.AddComponentParameter(__seq1, "Property", __arg1);
            __builder25.AddComponentParameter(__seq2, "Title", __arg2);
            __builder25.CloseComponent();
        }
        public static void CreateWeightColumn_6<
#nullable restore
#line 60 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
T

#line default
#line hidden
#nullable disable
        >(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder25, int seq, T __arg0, int __seq1, global::System.Linq.Expressions.Expression<global::System.Func<
#nullable restore
#line 60 "C:\LocalCode\BriteLor\ZENLARIX.Mobile\Pages\Loads\LoadLookup.razor"
T

#line default
#line hidden
#nullable disable
        , global::System.Nullable<decimal>>> __arg1, int __seq2, global::System.String __arg2)
        {
            __builder25.OpenComponent<WeightColumn<T>>(seq);
            __builder25.AddComponentParameter(__seq1, "Property", __arg1);
            __builder25.AddComponentParameter(__seq2, "Title", __arg2);
            __builder25.CloseComponent();
        }
    }
}
#pragma warning restore 1591
