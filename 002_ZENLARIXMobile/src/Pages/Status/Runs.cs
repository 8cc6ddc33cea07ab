/*
 * Shows the runs of one plant in a sortable, filterable grid, with a dropdown above it for
 * choosing the plant. LoadData fetches the plants for the current site and picks the plant named
 * in the route, falling back to the first plant. It hands that plant to OnSelectedPlantChanged,
 * which fetches that plant's runs into RunModels for the grid to bind to. Picking another plant in
 * the dropdown goes through the same handler. Clicking a row navigates to that run's detail page.
 */
using ZENLARIX.Api;
using MudBlazor;
using ZENLARIX.Mobile.Components.DataGrid;
using ZENLARIX.Mobile.Components;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Models.Read.Plants;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using BriteLor.Properties;
using BriteLor.Utilities;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace ZENLARIX.Mobile.Pages.Status
{
    [Route("/status/runs")]
    [Route("/status/runs/{plantid:int}")]
    public class Runs : StandardComponent
    {

        /// <summary>
        /// Stays null until LoadData assigns it; BuildRenderTree treats null as "not loaded yet"
        /// and renders nothing.
        /// </summary>
        public IEnumerable<Plant>? Plants { get; set; }
        /// <summary>
        /// Grid rows, replaced as a whole each time a plant is selected.
        /// </summary>
        public IEnumerable<AdditionalRunDetails> RunModels { get; set; }
        /// <summary>
        /// Bound to the dropdown's Value and set before the runs for it are fetched.
        /// </summary>
        public Plant SelectedPlant { get; set; }

        /// <summary>
        /// Comes from the second route; under the plain "/status/runs" route it keeps the int
        /// default 0, which LoadData reads as "no plant given".
        /// </summary>
        [Parameter]
        public int PlantID { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (Plants == null)
                return;

            builder.OpenComponent<MudStack>(0);
            // Each nested RenderFragment gets its own builder, so its sequence numbers start again
            // at 0.
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<MudPaper>(0);
                stack.AddComponentParameter(1, "Class", "mx-auto mt-n2 pb-n2 px-n2");
                stack.AddComponentParameter(2, "Width", "fit-content");
                stack.AddAttribute(3, "ChildContent", (RenderFragment)BuildPlantSelect);
                stack.CloseComponent();

                stack.OpenComponent<MudDivider>(4);
                stack.CloseComponent();

                stack.OpenComponent<MudDataGrid<AdditionalRunDetails>>(5);
                stack.AddComponentParameter(6, "Items", RunModels);
                stack.AddComponentParameter(7, "Hover", true);
                // The grid's selection change acts as a row click: the selected item is passed to
                // RowClicked, which navigates away.
                stack.AddComponentParameter(8, "SelectedItemChanged", EventCallback.Factory.Create<AdditionalRunDetails>(this, RowClicked));
                stack.AddComponentParameter(9, "FixedHeader", true);
                // Sizes the grid to the viewport minus 11em, so the fixed header stays visible
                // while rows scroll.
                stack.AddComponentParameter(10, "Height", "calc(100vh - 11em)");
                stack.AddAttribute(11, "Columns", (RenderFragment)BuildColumns);
                stack.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void BuildPlantSelect(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudSelect<Plant>>(0);
            builder.AddComponentParameter(1, "Value", SelectedPlant);
            builder.AddComponentParameter(2, "ValueChanged", EventCallback.Factory.Create<Plant>(this, OnSelectedPlantChanged));
            builder.AddComponentParameter(3, "FullWidth", true);
            builder.AddComponentParameter(4, "Variant", Variant.Outlined);
            builder.AddComponentParameter(5, "AnchorOrigin", Origin.CenterCenter);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(items =>
            {
                // Checked again because this fragment runs later, when the select renders its
                // items, not when BuildPlantSelect is called.
                if (Plants == null)
                    return;

                foreach (var plant in Plants)
                {
                    items.OpenComponent<MudSelectItem<Plant>>(0);
                    items.AddComponentParameter(1, "Value", plant);
                    // Items show the plant's Description, while the select's value is the Plant
                    // object itself.
                    items.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddContent(0, plant.Description)));
                    items.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }

        private void BuildColumns(RenderTreeBuilder builder)
        {
            // Each helper wraps its column in a region, so all of them can reuse sequences 0–4
            // inside it; the template column below uses 7–11 so its sequences do not repeat the
            // region sequences 0–6.
            AddPropertyColumn(builder, 0, f => f.ID, Strings.ID);
            AddPropertyColumn(builder, 1, f => f.GrowerName, Strings.Grower);
            AddPropertyColumn(builder, 2, f => f.VarietyDescription, Strings.Variety);
            AddPropertyColumn(builder, 3, f => f.RunStatusDescription, Strings.Status);
            AddPropertyColumn(builder, 4, f => f.PreferredRunProductTypeDescription, Strings.Type);
            AddWeightColumn(builder, 5, f => f.TotalLoadWeightLbs, Strings.TotalLoadWt);
            AddWeightColumn(builder, 6, f => f.TotalMeatWeightLbs, Strings.TotalMeatWt);

            builder.OpenComponent<TemplateColumn<AdditionalRunDetails>>(7);
            builder.AddComponentParameter(8, "Title", Strings.TurnoutPercentage);
            builder.AddComponentParameter(9, "Sortable", true);
            builder.AddComponentParameter(10, "Filterable", true);
            // Renders Turnout rounded to one decimal, for example 87.46 becomes 87.5. The cell
            // colour is the description text of the TurnoutColor enum value, used directly as the
            // CSS color.
            builder.AddComponentParameter(11, "CellTemplate", (RenderFragment<CellContext<AdditionalRunDetails>>)(context => cell =>
            {
                cell.OpenElement(0, "text");
                cell.AddAttribute(1, "style", "color:" + EnumExtensionMethods.GetEnumDescription(context.Item.TurnoutColor));
                cell.AddContent(2, Math.Round(context.Item.Turnout, 1));
                cell.CloseElement();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// The generic TProperty lets one helper build columns for properties of any type, such as
        /// ID and the description strings.
        /// </summary>
        private static void AddPropertyColumn<TProperty>(RenderTreeBuilder builder, int sequence, Expression<Func<AdditionalRunDetails, TProperty>> property, string title)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<PropertyColumn<AdditionalRunDetails, TProperty>>(0);
            builder.AddComponentParameter(1, "Property", property);
            builder.AddComponentParameter(2, "Title", title);
            builder.AddComponentParameter(3, "Sortable", true);
            builder.AddComponentParameter(4, "Filterable", true);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Weight columns take nullable decimals and use WeightColumn instead of PropertyColumn.
        /// </summary>
        private static void AddWeightColumn(RenderTreeBuilder builder, int sequence, Expression<Func<AdditionalRunDetails, decimal?>> property, string title)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<WeightColumn<AdditionalRunDetails>>(0);
            builder.AddComponentParameter(1, "Property", property);
            builder.AddComponentParameter(2, "Title", title);
            builder.AddComponentParameter(3, "Sortable", true);
            builder.AddComponentParameter(4, "Filterable", true);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Shared by the dropdown and LoadData. It stores the plant, then replaces RunModels with
        /// the runs filtered by that plant's ID. Both steps run inside
        /// ExecuteWithErrorHandlingAsync. It reads value.ID, so it needs a plant to be passed in.
        /// </summary>
        public async void OnSelectedPlantChanged(Plant value)
        {
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                SelectedPlant = value;

                RunModels = await ApiProvider.Get<IRunModule>().LoadRunWithDetails(new RunFilters() { PlantID = SelectedPlant.ID });
            });
        }
        /// <summary>
        /// For example, run 42 leads to "/status/additionalrundetail/42".
        /// </summary>
        public async void RowClicked(AdditionalRunDetails run)
        {
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                NavigationService.NavigateTo("/status/additionalrundetail/" + run.ID.ToString());
            });
        }
        protected override async Task LoadData()
        {
            SetPageTitle(Strings.Runs);

            // Only plants of the current site (Globals.SiteID) are offered.
            this.Plants = await ApiProvider.Get<IPlantModule>().Load(new PlantFilters()
            {
                SiteID = Globals.SiteID
            });

            // With no route ID and plants with IDs 5 and 9, PlantID becomes 5. With a route ID of
            // 9 it stays 9. With no plants it stays 0.
            PlantID = PlantID == 0 ? Plants.FirstOrDefault()?.ID ?? 0 : PlantID;

            // A route ID that matches no loaded plant falls back to the first plant.
            // SingleOrDefault throws if two plants share the ID.
            this.OnSelectedPlantChanged(Plants.Where(x => x.ID == PlantID).SingleOrDefault() ?? Plants.FirstOrDefault());

        }

        /// <summary>
        /// Tells the base component that this page supports refreshing.
        /// </summary>
        public override bool CanRefresh => true;
    }
}
