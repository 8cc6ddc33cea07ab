/*
 * Lists stockpile assignments for the current crop year, optionally filtered by a stockpile area.
 * LoadData first fetches the stockpile areas, then calls AreaSelected with no area, so the first
 * list is unfiltered. AreaSelected stores the chosen area and reloads the assignments inside the
 * base class's error handling. Clicking an assignment opens it in a full-screen details dialog.
 */
using ZENLARIX.Api;
using ZENLARIX.Mobile.Components;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Models.Read.Areas;

using BriteLor.Properties;

using Microsoft.AspNetCore.Components;

using MudBlazor;

namespace ZENLARIX.Mobile.Pages.Stockpile;

[Route("/Stockpile/StockpileAssignments")]
public partial class StockpileAssignments : StandardComponent
{
    public override bool CanRefresh => true;

    public Area SelectedArea { get; set; }

    public IEnumerable<Area> StockpileAreas { get; set; }

    public IEnumerable<StockpileAssignment> Stockpiles { get; set; }

    protected override async Task LoadData()
    {
        SetPageTitle(Strings.StockpileAssignments);

        // RetiredStatus.All makes retired stockpile areas appear among the choices as well.
        this.StockpileAreas = await ApiProvider.Get<IAreaModule>().Load(new AreaFilters() { IsStockpile = true }, ZENLARIX.Models.RetiredStatus.All);

        await AreaSelected();
    }

    /// <summary>
    /// A null area clears the lot filter; the select's clear button calls this with no argument.
    /// </summary>
    private async Task AreaSelected(Area selectedArea = null)
    {
        await ExecuteWithErrorHandlingAsync(async () =>
        {
            // This is assigned before the request, so if loading fails, the new area stays
            // selected while Stockpiles keeps its previous list.
            SelectedArea = selectedArea;

            this.Stockpiles = await ApiProvider.Get<IStockpileModule>().LoadStockpileAssignments(Globals.CropYear,
            filters: new StockpileFilters() { AreaID = SelectedArea?.ID },
            new ApiQueryOptions(0, 25));

        });
    }

    /// <summary>
    /// Declared async void so it can serve as an event handler; nothing awaits it, and the dialog's
    /// result is ignored.
    /// </summary>
    private async void StockpileAssignmentClicked(StockpileAssignment stockpile)
    {
        DialogParameters<StockpileDetailsDialog> parameters = new();

        parameters.Add(x => x.StockpileAssignmentInfo, stockpile);

        DialogOptions fullScreenOptions = new() { FullScreen = true };

        await DialogService.ShowAsync<StockpileDetailsDialog>("", parameters, fullScreenOptions);
    }
}
