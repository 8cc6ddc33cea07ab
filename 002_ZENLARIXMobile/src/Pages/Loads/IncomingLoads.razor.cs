/*
 * Lists loads that have a net weight for the crop year in Globals.CropYear, in a sortable and
 * filterable grid, and opens a load's detail page when a row is selected. LoadData sets the title
 * and queries the load module with those filters, 25 as DefaultTop and a sort on DeliveryDateTime.
 * It stores the result in Loads, which BuildRenderTree hands to the grid. Row selection flows from
 * the grid's SelectedItemChanged into LoadSelected, which builds the route from the load's ID.
 */
using System.Linq.Expressions;
using ZENLARIX.Mobile.Components.DataGrid;
using ZENLARIX.Mobile.Components;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using ZENLARIX.Mobile.DataAccess;
using BriteLor.Properties;

namespace ZENLARIX.Mobile.Pages.Loads;

[Microsoft.AspNetCore.Components.Route("/loads/incomingloads")]
public class IncomingLoads : StandardComponent
{

    #region Properties

    /// <summary>
    /// Set only by LoadData, after the query has finished. BuildRenderTree passes it to the grid as
    /// is, including while it is still null.
    /// </summary>
    private IEnumerable<ZENLARIX.Models.Read.Loads.Load>? Loads { get; set; }

    #endregion

    public override bool CanRefresh { get { return true; } }

    #region Layout

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudDataGrid<ZENLARIX.Models.Read.Loads.Load>>(0);
        builder.AddComponentParameter(1, "Items", this.Loads);
        builder.AddComponentParameter(2, "Hover", true);
        // Selecting a row raises SelectedItemChanged with that row's Load. Creating the callback
        // with this as receiver lets Blazor re-render this component after LoadSelected runs.
        builder.AddComponentParameter(3, "SelectedItemChanged", EventCallback.Factory.Create<ZENLARIX.Models.Read.Loads.Load>(this, LoadSelected));
        builder.AddComponentParameter(4, "FixedHeader", true);
        builder.AddComponentParameter(5, "Height", "calc(100vh - 5.5em)");
        builder.AddComponentParameter(6, "Columns", (RenderFragment)(columns =>
        {
            columns.OpenComponent<PropertyColumn<ZENLARIX.Models.Read.Loads.Load, int>>(7);
            columns.AddComponentParameter(8, "Property", (Expression<Func<ZENLARIX.Models.Read.Loads.Load, int>>)(f => f.ID));
            columns.AddComponentParameter(9, "Title", Strings.ID);
            // Sortable and Filterable are passed as bool? values, matching the nullable column
            // parameters. Every column in this grid sets both to true.
            columns.AddComponentParameter(10, "Sortable", (bool?)true);
            columns.AddComponentParameter(11, "Filterable", (bool?)true);
            columns.CloseComponent();

            columns.OpenComponent<PropertyColumn<ZENLARIX.Models.Read.Loads.Load, string>>(13);
            columns.AddComponentParameter(14, "Property", (Expression<Func<ZENLARIX.Models.Read.Loads.Load, string>>)(f => f.GrowerName));
            columns.AddComponentParameter(15, "Title", Strings.Grower);
            columns.AddComponentParameter(16, "Sortable", (bool?)true);
            columns.AddComponentParameter(17, "Filterable", (bool?)true);
            columns.CloseComponent();

            columns.OpenComponent<PropertyColumn<ZENLARIX.Models.Read.Loads.Load, string>>(19);
            columns.AddComponentParameter(20, "Property", (Expression<Func<ZENLARIX.Models.Read.Loads.Load, string>>)(f => f.FieldName));
            columns.AddComponentParameter(21, "Title", Strings.Field);
            columns.AddComponentParameter(22, "Sortable", (bool?)true);
            columns.AddComponentParameter(23, "Filterable", (bool?)true);
            columns.CloseComponent();

            columns.OpenComponent<PropertyColumn<ZENLARIX.Models.Read.Loads.Load, string>>(25);
            columns.AddComponentParameter(26, "Property", (Expression<Func<ZENLARIX.Models.Read.Loads.Load, string>>)(f => f.VarietyDescription));
            columns.AddComponentParameter(27, "Title", Strings.Variety);
            columns.AddComponentParameter(28, "Sortable", (bool?)true);
            columns.AddComponentParameter(29, "Filterable", (bool?)true);
            columns.CloseComponent();

            // Net weight comes from NetWeightLbs through the project's WeightColumn, which takes a
            // decimal? property expression. LoadData asks only for loads with HasNetWeight set.
            columns.OpenComponent<WeightColumn<ZENLARIX.Models.Read.Loads.Load>>(31);
            columns.AddComponentParameter(32, "Property", (Expression<Func<ZENLARIX.Models.Read.Loads.Load, decimal?>>)(f => f.NetWeightLbs));
            columns.AddComponentParameter(33, "Title", Strings.Net);
            columns.AddComponentParameter(34, "Sortable", (bool?)true);
            columns.AddComponentParameter(35, "Filterable", (bool?)true);
            columns.CloseComponent();

            columns.OpenComponent<DateTimeColumn<ZENLARIX.Models.Read.Loads.Load>>(37);
            columns.AddComponentParameter(38, "Property", (Expression<Func<ZENLARIX.Models.Read.Loads.Load, DateTimeOffset?>>)(f => f.DeliveryDateTime));
            columns.AddComponentParameter(39, "Title", Strings.Date);
            columns.AddComponentParameter(40, "Sortable", (bool?)true);
            columns.AddComponentParameter(41, "Filterable", (bool?)true);
            columns.CloseComponent();
        }));
        builder.CloseComponent();
    }

    #endregion

    #region Data Load

    protected override async Task LoadData()
    {
        SetPageTitle(Strings.IncomingLoads);
        IEnumerable<ZENLARIX.Models.Read.Loads.Load> loads =
            await ApiProvider.Get<ZENLARIX.Api.ILoadModule>().Load(new ZENLARIX.Api.LoadFilters()
            {
                CropYear = Globals.CropYear,
                HasNetWeight = true
            }, new ZENLARIX.Api.ApiQueryOptions(DefaultTop: 25, Sorting: new ZENLARIX.Api.Sort("DeliveryDateTime", false)));
        Loads = loads;
    }

    #endregion

    private void LoadSelected(ZENLARIX.Models.Read.Loads.Load load)
    {
        // The ID is interpolated into the route; for example, a load with ID 42 leads to
        // /loads/LoadDetails/42.
        this.NavigationService.NavigateTo($"/loads/LoadDetails/{load.ID}");
    }
}
