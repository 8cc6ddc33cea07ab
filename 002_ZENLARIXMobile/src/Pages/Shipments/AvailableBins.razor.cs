/*
 * Loads the status of empty containers held by handlers and plants, limited to the wood-bin
 * container type, and stores the result in Empties for the page to show.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Containers;
using ZENLARIX.Mobile.DataAccess;
using BriteLor.Properties;
using Microsoft.AspNetCore.Components;

namespace ZENLARIX.Mobile.Pages.Shipments
{
    [Route("/Shipments/AvailableBins")]
    public partial class AvailableBins
    {
        #region PROPERTIES

        public IEnumerable<EmptyContainerStatus>? Empties { get; set; }

        #endregion

        protected override async Task LoadData()
        {
            SetPageTitle(Strings.AvailableBins);

            // The filter sets only the container type, so every other filter field keeps its
            // default value.
            Empties = await ApiProvider.Get<IEmptyContainerModule>().LoadEmptyContainerStatusForHandlersAndPlants(new EmptyContainerFilters { InventoryContainerTypeID = InventoryContainerType.WoodBin });
        }
        public override bool CanRefresh => true;
    }
}
