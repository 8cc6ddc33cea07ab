/*
 * Razor page code-behind that shows one load, chosen by the route's integer ID, for the global
 * crop year. LoadData fetches the load, then its tank assignments, and from them derives a tank
 * summary and the earliest loading start. The notes button opens a full-screen notes dialog for
 * the load, then runs LoadData again.
 */
using ZENLARIX.Api;
using ZENLARIX.Mobile.Components;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Models.Read.Loads;
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace ZENLARIX.Mobile.Pages.Loads
{
    [Route("/Loads/LoadDetails/{LoadID:int}")]
    public partial class LoadDetails : StandardComponent
    {
        [Parameter]
        public int LoadID { get; set; }
        public Load? Details { get; set; }
        public string? TankDescription { get; set; }
        public DateTimeOffset? FirstTankAssignmentDTS { get; set; }

        protected async override Task LoadData()
        {
            SetPageTitle(BriteLor.Properties.Strings.LoadDetails);
            Details = await ApiProvider.Get<ILoadModule>().LoadSingle(LoadID, Globals.CropYear);

            // Filters by the fetched load's ID and crop year, not the route values.
            var TankAssignments = await ApiProvider.Get<IPlantManagementModule>().LoadTankAssignments(new ZENLARIX.Api.TankAssignmentFilters()
            {
                LoadID = Details.ID,
                CropYear = Details.CropYear
            });

            // With no assignments, both derived properties keep their earlier values.
            if (TankAssignments.Any())
            {
                // Distinct, sorted descriptions: tanks B, A, B give "A, B".
                TankDescription = string.Join(", ", TankAssignments.Select(x => x.Tank.Description).Distinct().OrderBy(x => x));
                // Earliest loading start across all assignments.
                FirstTankAssignmentDTS = TankAssignments.Min(x => x.LoadingStartDTS);
            }
        }

        async Task LoadNotesClicked()
        {
            // Notes are keyed by the load table constant and the route's LoadID.
            DialogParameters<Notes.ViewNotes> parameters = new()
            {
                { x => x.NoteParameter, new(ZENLARIX.Models.TableConstants.Load, LoadID) }
            };
            DialogOptions options = new()
            {
                FullScreen = true,
                MaxWidth = MaxWidth.ExtraSmall,
                NoHeader = true
            };

            await DialogService.ShowAsync<Notes.ViewNotes>(string.Format(BriteLor.Properties.Strings.LoadIDNotes, LoadID), parameters, options);
            await LoadData();
        }
    }
}
