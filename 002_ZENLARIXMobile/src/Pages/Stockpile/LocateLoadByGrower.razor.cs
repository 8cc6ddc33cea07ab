/*
 * A page that narrows stockpile loads by grower, then by field, and lists the matching loads in a
 * table. LoadData fills the grower list. Choosing a grower runs LoadGrowerFields, which fetches
 * that grower's fields and clears the chosen field and any listed loads. Choosing a field runs
 * LoadLoads, which fetches assignments for the grower, field, global crop year and site. Each load
 * becomes a table row that opens the load's details, with a button that opens a locate page when
 * the load has a GPS location.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Areas;
using ZENLARIX.Models.Read.Growers;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Mobile.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BriteLor.Properties;
using ZENLARIX.Mobile.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Color = MudBlazor.Color;

namespace ZENLARIX.Mobile.Pages.Stockpile
{
    [Route("/Stockpile/LocateLoadByGrower")]
    public class LocateLoadByGrower : StandardComponent
    {
        /// <summary>
        /// SVG path markup that is passed as the start icon of every row's locate button.
        /// </summary>
        private const string LocateIcon = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M12 2c3.86 0 7 3.14 7 7 0 5.25-7 13-7 13S5 14.25 5 9c0-3.86 3.14-7 7-7zm-1.53 12L17 7.41 15.6 6l-5.13 5.18L8.4 9.09 7 10.5l3.47 3.5z\"/>";

        /// <summary>
        /// Kept in step with the grower select through its Value and ValueChanged parameters, and
        /// read by both loaders as the filter.
        /// </summary>
        public Grower SelectedGrower { get; set; }
        public Field SelectedField { get; set; }

        public IEnumerable<Grower> Growers { get; set; }
        public IEnumerable<Field> Fields { get; set; }
        /// <summary>
        /// Null hides the table entirely; otherwise each assignment adds one table row for each of
        /// its Loads.
        /// </summary>
        public IEnumerable<StockpileAssignment> Assignments { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed literals per source position so the render diff can match
            // frames between renders; the item loop reuses 6 to 9 for every grower.
            builder.OpenComponent<MudSelect<Grower>>(0);
            builder.AddComponentParameter(1, "Label", Strings.Grower);
            // The handler takes no arguments and reads SelectedGrower, which the ValueChanged
            // callback below stores, rather than the values passed in here.
            builder.AddComponentParameter(2, "SelectedValuesChanged", EventCallback.Factory.Create<IEnumerable<Grower>>(this, new Func<Task>(LoadGrowerFields)));
            builder.AddComponentParameter(3, "Value", SelectedGrower);
            builder.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<Grower>(this, new Action<Grower>(value => SelectedGrower = value)));
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(items =>
            {
                // Growers stays null until LoadData finishes, so the select first renders with no
                // items.
                if (Growers == null)
                    return;

                foreach (var grower in Growers)
                {
                    items.OpenComponent<MudSelectItem<Grower>>(6);
                    items.AddComponentParameter(7, "Value", grower);
                    items.AddAttribute(8, "ChildContent", (RenderFragment)(text => text.AddContent(9, grower.CurrentGrowerInformation.Identification.Name)));
                    items.CloseComponent();
                }
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(10, "\n");

            builder.OpenComponent<MudSelect<Field>>(11);
            builder.AddComponentParameter(12, "Label", Strings.Field);
            // Disabled until a grower is chosen, so LoadLoads cannot run with SelectedGrower still
            // null.
            builder.AddComponentParameter(13, "Disabled", SelectedGrower == null);
            builder.AddComponentParameter(14, "SelectedValuesChanged", EventCallback.Factory.Create<IEnumerable<Field>>(this, new Func<Task>(LoadLoads)));
            builder.AddComponentParameter(15, "Value", SelectedField);
            builder.AddComponentParameter(16, "ValueChanged", EventCallback.Factory.Create<Field>(this, new Action<Field>(value => SelectedField = value)));
            builder.AddAttribute(17, "ChildContent", (RenderFragment)(items =>
            {
                if (Fields == null)
                    return;

                foreach (var field in Fields)
                {
                    items.OpenComponent<MudSelectItem<Field>>(18);
                    items.AddComponentParameter(19, "Value", field);
                    items.AddAttribute(20, "ChildContent", (RenderFragment)(text => text.AddContent(21, field.CurrentFieldInformation.Name)));
                    items.CloseComponent();
                }
            }));
            builder.CloseComponent();

            // Nothing below the selects renders until LoadLoads has set Assignments;
            // LoadGrowerFields sets it back to null, so changing grower hides the previous
            // grower's loads.
            if (Assignments == null)
                return;

            builder.OpenComponent<MudSimpleTable>(22);
            builder.AddComponentParameter(23, "Hover", true);
            builder.AddComponentParameter(24, "FixedHeader", true);
            builder.AddComponentParameter(25, "Style", "height: calc(100vh - 13em)");
            builder.AddAttribute(26, "ChildContent", (RenderFragment)(table =>
            {
                table.OpenElement(27, "thead");
                table.OpenElement(28, "tr");
                // Each AddCell call uses two sequence numbers, so the header cells step by three:
                // 29 uses 29 and 30, and the next cell starts at 32.
                AddCell(table, 29, "th", Strings.LoadID);
                AddCell(table, 32, "th", Strings.Variety);
                AddCell(table, 35, "th", Strings.ProductType);
                AddCell(table, 38, "th", Strings.Location);
                AddCell(table, 41, "th", Strings.GPSLocation);
                table.CloseElement();
                table.CloseElement();

                table.OpenElement(44, "tbody");
                foreach (var assignment in Assignments)
                {
                    foreach (var load in assignment.Loads)
                    {
                        table.OpenElement(45, "tr");
                        // The lambda captures this iteration's load, so clicking a row opens that
                        // row's own load.
                        table.AddAttribute(46, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => LoadSelected(load)));
                        AddCell(table, 47, "td", load.ID);
                        AddCell(table, 50, "td", assignment.VarietyDescription);
                        AddCell(table, 53, "td", assignment.ProductTypeDescription);
                        AddCell(table, 56, "td", assignment.LocationDescription);

                        table.OpenElement(59, "td");
                        // Keeps a click on the locate button from also reaching the row.
                        table.AddEventStopPropagationAttribute(66, "onclick", true);
                        table.OpenComponent<MudButton>(60);
                        table.AddComponentParameter(61, "StartIcon", LocateIcon);
                        table.AddComponentParameter(62, "Color", Color.Primary);
                        table.AddComponentParameter(63, "Variant", Variant.Filled);
                        table.AddComponentParameter(64, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => LocateLoad(load)));
                        // Loads without a GPS location keep the row but get a disabled locate
                        // button.
                        table.AddComponentParameter(65, "Disabled", !load.HasGPSLocation);
                        table.CloseComponent();
                        table.CloseElement();

                        table.CloseElement();
                    }
                }
                table.CloseElement();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Writes one element holding a single piece of content, using sequence for the element and
        /// sequence + 1 for the content.
        /// </summary>
        private static void AddCell(RenderTreeBuilder builder, int sequence, string element, object content)
        {
            builder.OpenElement(sequence, element);
            builder.AddContent(sequence + 1, content);
            builder.CloseElement();
        }

        protected override async Task LoadData()
        {
            SetPageTitle(Strings.LocateLoadByGrower);

            var growers = await ApiProvider.Get<IGrowerModule>().Load();
            // OrderBy is deferred, so the sort by grower name runs again each time the render
            // enumerates Growers.
            Growers = growers.OrderBy(x => x.CurrentGrowerInformation.Identification.Name);

            // Starts with no field chosen, so the field select shows no value.
            SelectedField = null;
        }

        private async Task LoadGrowerFields()
        {
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                // Only the chosen grower's fields are requested, using the ID stored by the grower
                // select.
                var fields = await ApiProvider.Get<IFieldModule>().Load(new FieldFilters
                {
                    GrowerID = SelectedGrower.ID
                });
                Fields = fields.OrderBy(x => x.CurrentFieldInformation.Name);
                
                // The earlier field and its loads belong to the previous grower, so both are
                // cleared once the new field list arrives.
                SelectedField = null;
                Assignments = null;
            });
        }

        private async Task LoadLoads()
        {
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                // Besides the chosen grower and field, the query is limited to the global crop
                // year and site.
                Assignments = await ApiProvider.Get<IStockpileModule>().LoadStockpileAssignments(
                    Globals.CropYear,
                    new StockpileFilters
                    {
                        GrowerID = SelectedGrower.ID,
                        FieldID = SelectedField.ID,
                        SiteID = Globals.SiteID
                    });
            });
        }

        private void LocateLoad(StockpileLoadInfo load)
        {
            // Opens the locate page for this load, with the load ID as the last path segment.
            NavigationService.NavigateTo($"Stockpile/LocateLoad/{load.ID}");
        }

        private void LoadSelected(StockpileLoadInfo load)
        {
            // Opens the details page for the clicked row's load.
            NavigationService.NavigateTo($"/loads/LoadDetails/{load.ID}");
        }
        /// <summary>
        /// Reports that this page supports being refreshed.
        /// </summary>
        public override bool CanRefresh => true;
    }
}
