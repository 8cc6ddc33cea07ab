/*
 * Renders a dialog with a two-column table of details about the product held in the Tank
 * parameter: grower, field, variety, type, handler and load IDs. Each row has a label cell and a
 * value cell, built by AddRow. When the tank has no Product, every value cell shows the NA
 * placeholder instead. A style block after the dialog adds padding to the label cells through the
 * table_header class.
 */
using ZENLARIX.Models.Read.Plants;
using BriteLor.Properties;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace ZENLARIX.Mobile.Pages.Status
{
    public class TankInfoDialog : ComponentBase
    {
        [Parameter]
        public TankState Tank { get; set; }

        /// <summary>
        /// Shown in every value cell when the tank holds no product.
        /// </summary>
        string NA = "N/A";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudDialog>(0);
            builder.AddAttribute(1, "DialogContent", (RenderFragment)(dialog =>
            {
                dialog.OpenComponent<MudContainer>(0);
                dialog.AddComponentParameter(1, "Class", "px-3 pb-3");
                dialog.AddAttribute(2, "ChildContent", (RenderFragment)(container =>
                {
                    container.OpenComponent<MudSimpleTable>(0);
                    container.AddComponentParameter(1, "Elevation", 0);
                    container.AddAttribute(2, "ChildContent", (RenderFragment)(table =>
                    {
                        // Only a null Product is handled here; Tank itself is dereferenced on
                        // every row, so it has to be set.
                        AddRow(table, 0, Strings.Grower, Tank.Product != null ? Tank.Product.GrowerName : NA);
                        AddRow(table, 1, Strings.Field, Tank.Product != null ? Tank.Product.FieldName : NA);
                        AddRow(table, 2, Strings.Variety, Tank.Product != null ? Tank.Product.VarietyDescription : NA);
                        AddRow(table, 3, Strings.Type, Tank.Product != null ? Tank.Product.PreferredRunProductTypeDescription : NA);
                        AddRow(table, 4, Strings.Handler, Tank.Product != null ? Tank.Product.HandlerName : NA);
                        AddRow(table, 5, Strings.LoadIDs, Tank.Product != null ? Tank.Product.LoadIDDescription : NA);
                    }));
                    container.CloseComponent();
                }));
                dialog.CloseComponent();
            }));
            builder.CloseComponent();
            // Defines the table_header class that AddRow puts on each label cell, giving 1em of
            // space before the value column.
            builder.AddMarkupContent(2, "<style>\n    .table_header {\n        padding-right: 1em;\n    }\n</style>");
        }

        /// <summary>
        /// Builds one table row: the label in a MudText with a MudDivider under it inside a padded
        /// cell, then the value in a second cell. The region lets every row reuse the inner
        /// sequences 0–8, while callers give each row its own outer sequence.
        /// </summary>
        private static void AddRow(RenderTreeBuilder builder, int sequence, string header, string value)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "tr");
            builder.OpenElement(1, "td");
            builder.AddAttribute(2, "class", "table_header");
            builder.OpenComponent<MudText>(3);
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(text => text.AddContent(0, header)));
            builder.CloseComponent();
            builder.OpenComponent<MudDivider>(5);
            builder.CloseComponent();
            builder.CloseElement();
            builder.OpenElement(6, "td");
            builder.OpenComponent<MudText>(7);
            builder.AddAttribute(8, "ChildContent", (RenderFragment)(text => text.AddContent(0, value)));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

    }
}
