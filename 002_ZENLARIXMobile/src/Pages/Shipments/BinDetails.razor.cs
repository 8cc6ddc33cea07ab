/*
 * Shows the bins that are available for shipping for the handler given in the route, grouped by
 * the plant of their original run. LoadData fetches these bins through the inventory module and
 * rebuilds BinsByPlant from them. Selecting a bin opens its inventory notes in a full-screen
 * dialog and then calls LoadData again.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Inventories;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Mobile.Pages.Notes;
using BriteLor.Properties;
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace ZENLARIX.Mobile.Pages.Shipments
{
    [Route("/Shipments/BinDetails/{HandlerID:int}")]
    public partial class BinDetails
    {
        #region CLASS: PlantBins

        public class PlantBins
        {
            public string Plant { get; set; } = null!;
            public IEnumerable<InventoryDetailSubset> Bins = new List<InventoryDetailSubset>();
        }

        #endregion

        #region PROPERTIES

        [Parameter]
        public int HandlerID { get; set; }

        public IEnumerable<InventoryDetailSubset>? Bins { get; set; }
        public List<PlantBins>? BinsByPlant { get; set; }

        #endregion

        protected override async Task LoadData()
        {
            SetPageTitle(Strings.BinDetails);

            Bins = await ApiProvider.Get<IInventoryModule>().LoadDetailSubset(new InventoryFilters { HandlerID = HandlerID, AvailableForShipping = true });

            BinsByPlant = new List<PlantBins>();

            // GroupBy keeps plants in the order in which they first appear, and keeps bins in
            // their original order within each plant. Each group becomes that plant's Bins
            // sequence as it is.
            foreach (var group in Bins.GroupBy(x => x.OriginalRunPlantDescription))
            {
                BinsByPlant.Add(new PlantBins { Plant = group.Key, Bins = group });
            }

        }

        private async Task BinSelected(InventoryDetailSubset bin)
        {
            var parameters = new DialogParameters<ViewNotes>
            {
                { x => x.NoteParameter, new NotesParameter(ZENLARIX.Models.TableConstants.Inventory, bin.ID) }
            };

            var options = new DialogOptions { FullScreen = true, MaxWidth = MaxWidth.Large, NoHeader = true };
            var title = string.Format(Strings.BinIDNotes, bin.DisplayID);

            await DialogService.ShowAsync<ViewNotes>(title, parameters, options);

            // Reloading runs the query again and builds new Bins and BinsByPlant lists, which
            // replace the earlier ones.
            await LoadData();
        }

        public override bool CanRefresh { get { return true; } }
    }
}
