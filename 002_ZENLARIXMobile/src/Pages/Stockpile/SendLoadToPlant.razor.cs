/*
 * Lets a user send a stockpiled load to a plant after the phone's GPS shows them standing near it.
 * On first render a modal barcode scanner opens. The scanned load is fetched and must be in a
 * stockpile area at the current site and carry GPS coordinates; otherwise the page navigates back.
 * Once a load is accepted, the page subscribes to location updates, starts polling with a token
 * that CleanUp cancels, and draws a map through JavaScript. SendToPlant later uses the latest fix
 * and its timestamp to reject stale or distant positions, asks for plant and trailers, and posts
 * the move.
 */
using ZENLARIX.Api;
using ZENLARIX.Mobile.Components;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Mobile.NativeXaml;
using ZENLARIX.Mobile.Services;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Loads;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Models.Read.Trucking;
using ZENLARIX.Models.Write.General;
using ZENLARIX.Utilities;
using BriteLor.Properties;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Microsoft.Maui.Devices.Sensors;
using MudBlazor;

namespace ZENLARIX.Mobile.Pages.Stockpile
{
    [Route("/stockpile/sendtoplant")]
    public partial class SendLoadToPlant : StandardComponent
    {
        [Inject] public LocationService LocationService { get; set; }
        [Inject] IJSRuntime JS { get; set; }

        private Location CurrentLocation { get; set; } = null;
        private Load load = null;

        private DateTime? lastLocationDTS = null;
        private IEnumerable<Plant> Plants;
        private IEnumerable<Trailer> Trailers;

        private CancellationTokenSource cts = new();

        /// <summary>
        /// Converts the kilometer result to meters, so 0.012 km becomes 12. It returns positive
        /// infinity while no fix has arrived or the load has no GPS point.
        /// </summary>
        private double Distance
        {
            get
            {
                if (CurrentLocation != null && load.CurrentLoadLocation.GPSLocation != null)
                {
                    return 1000 * Location.CalculateDistance(CurrentLocation, new Location()
                    {
                        Latitude = load.CurrentLoadLocation.GPSLocation.Latitude,
                        Longitude = load.CurrentLoadLocation.GPSLocation.Longitude
                    }, DistanceUnits.Kilometers);
                }
                return double.PositiveInfinity;
            }
        }
        /// <summary>
        /// True only when the fix reports an accuracy that exceeds the threshold. A fix with no
        /// accuracy value is not counted as bad here, because SendToPlant rejects such fixes before
        /// this check.
        /// </summary>
        private bool BadAccuracy => CurrentLocation?.Accuracy.HasValue == true && CurrentLocation.Accuracy > LocationService.AccuracyThresholdMeters;
        public override bool CanNavigateBack => false;

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                SetPageTitle(Strings.SendLoadToPlant);
                // The scanner only accepts values that match the load pattern. A null result and
                // the cancel callback both leave the page.
                var scanDialog = new ScanDialog(BarcodeRegex.LoadRegex, async (val) =>
                {
                    if (val != null)
                    {
                        // Skips the first two characters and parses the rest, so a scan made of
                        // two prefix characters followed by 1234 gives 1234. The remainder must be
                        // numeric, or int.Parse throws.
                        int loadID = int.Parse(val.Substring(2));
                        await LoadScanned(loadID);
                    }
                    else
                        NavigationService.NavigateBack();
                },
                () =>
                {
                    NavigationService.NavigateBack();
                });
                await Application.Current.MainPage.Navigation.PushModalAsync(scanDialog);
            }
        }

        protected override async Task LoadData()
        {
            // Plants are filtered to the current site, while trailers are loaded unfiltered. Both
            // lists feed the confirmation dialog in SendToPlant.
            Plants = await ApiProvider.Get<IPlantModule>(null).Load(new PlantFilters() { SiteID = Globals.SiteID });
            Trailers = await ApiProvider.Get<ITrailerModule>(null).Load(null);
        }

        private async Task LoadScanned(int loadID)
        {
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                var scannedLoad = await ApiProvider.Get<ILoadModule>(null).LoadSingle(loadID, Globals.CropYear);

                // A load counts as stockpiled only if it has a current location with an in
                // timestamp and that area is flagged as a stockpile.
                if (scannedLoad.CurrentLoadLocation == null || scannedLoad.CurrentLoadLocation.InDTS == null || !scannedLoad.CurrentLoadLocation.AreaIsStockpile)
                {
                    await DialogService.ShowMessageBox(Strings.Error, Strings.ErrorLoadNotInStockpile, yesText: "OK");
                    NavigationService.NavigateBack();
                    return;
                }

                if (scannedLoad.SiteID != Globals.SiteID)
                {
                    await DialogService.ShowMessageBox(Strings.Error, Strings.ErrorLoadAtDifferentSite, yesText: "OK");
                    NavigationService.NavigateBack();
                    return;
                }

                // This shows a message and leaves the page.
                if (scannedLoad.CurrentLoadLocation.GPSLocation == null)
                {
                    await DialogService.ShowMessageBox(Strings.Error, Strings.ErrorLoadDoesNotHaveGPS, yesText: "OK");
                    NavigationService.NavigateBack();
                    return;
                }

                // The load is stored only after every check has passed, so Distance and
                // SendToPlant work with a validated load.
                load = scannedLoad;
                // Location updates are wired up only once a load is accepted. The poll's error
                // callback reports that the device lacks support and leaves the page.
                LocationService.LocationChanged += LocationService_LocationChanged;
                LocationService.BeginPoll(async (error) =>
                {
                    await DialogService.ShowMessageBox(Strings.Error, Strings.ThisFeatureIsNotSupportedOnThisDevice, yesText: "OK");
                    NavigationService.NavigateBack();
                }, cts.Token);

                // Centres the map on the load's recorded coordinates.
                await JS.InvokeVoidAsync("initSendLoadToPlantMap",
                    scannedLoad.CurrentLoadLocation.GPSLocation.Latitude,
                    scannedLoad.CurrentLoadLocation.GPSLocation.Longitude);
            });
        }

        /// <summary>
        /// Each fix replaces CurrentLocation and stamps it with local time for the 30-second
        /// freshness check. It then moves the map marker with a 25 m circle, the same radius
        /// SendToPlant enforces, and calls StateHasChanged to re-render.
        /// </summary>
        public async void LocationService_LocationChanged(object sender, GpsLocationChangedEventArgs e)
        {
            CurrentLocation = e.Location;
            lastLocationDTS = DateTime.Now;
            var radius = 25;
            await JS.InvokeVoidAsync("updateSendLoadToPlantLocation", CurrentLocation.Latitude, CurrentLocation.Longitude, radius);
            StateHasChanged();
        }

        public async void SendToPlant()
        {
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                // Copies the fix into a local so a new update cannot swap it between the checks
                // and the API call.
                var location = CurrentLocation;

                // Rejects a missing fix, a fix without accuracy, or one older than 30 seconds. A
                // fix stamped at 10:00:00 and a tap at 10:00:31 give 31 s, which is rejected.
                if (location == null || location.Accuracy.HasValue == false || lastLocationDTS.HasValue == false || (DateTime.Now - lastLocationDTS.Value).TotalSeconds > 30)
                {
                    await DialogService.ShowMessageBox(Strings.Error, Strings.ErrorGpsFixOutdated, yesText: "OK");
                    return;
                }

                // Low accuracy only warns; the user can still go ahead by answering Yes.
                if (BadAccuracy)
                {
                    var confirm = await DialogService.ShowMessageBox(Strings.LowAccuracy, string.Format(Strings.ConfirmLowGPSAccuracy, LocationService.AccuracyThresholdMeters), Strings.Yes, Strings.No);
                    if (confirm != true)
                        return;
                }

                var radius = 25;
                var loadLocation = new Location()
                {
                    Latitude = load.CurrentLoadLocation.GPSLocation.Latitude,
                    Longitude = load.CurrentLoadLocation.GPSLocation.Longitude,
                };
                // Converts the distance to meters and compares it with 25. A distance of 0.03 km
                // is 30 m, which exceeds the radius and is refused.
                if (Location.CalculateDistance(location, loadLocation, DistanceUnits.Kilometers) * 1000 > radius)
                {
                    await DialogService.ShowMessageBox(Strings.Error, string.Format(Strings.ErrorPickupRadiusExceeded, radius), yesText: "OK");
                    return;
                }

                DialogParameters<ConfirmSendToPlant> Parameters = new();
                Parameters.Add(x => x.Plants, Plants);
                Parameters.Add(x => x.Trailers, Trailers);
                // Preselects the first plant, which is null if the site has no plants.
                Parameters.Add(x => x.SelectedPlant, Plants.FirstOrDefault());
                var returnData = await DialogService.ShowAsync<ConfirmSendToPlant>("Details", Parameters);
                var result = await returnData.Result;
                if (result.Canceled)
                    return;

                var plantData = result.Data as ConfirmSendToPlantDialogResult;
                // Posts the load ID with its audit ID, the chosen plant and the checked fix
                // including its accuracy. The FTrailer and RTrailer IDs are sent as null when none
                // was picked.
                await ApiProvider.Get<IStockpileModule>(null).SendLoadToPlant(Globals.SiteID, load.ID, load.AuditID, plantData.Plant.ID,
                  new GPSLocation()
                  {
                      Latitude = location.Latitude,
                      Longitude = location.Longitude,
                      Accuracy = location.Accuracy.Value
                  }, plantData.FTrailer?.ID, plantData.RTrailer?.ID);
                NavigationService.NavigateBack();
            });
        }

        /// <summary>
        /// Leaves the page only if the user answers Yes; any other answer keeps them here.
        /// </summary>
        public async void Cancel()
        {
            var confirm = await DialogService.ShowMessageBox(Strings.Confirm, Strings.AreYouSureYouWantToCancel, Strings.Yes, Strings.No);
            if (confirm != true)
                return;
            NavigationService.NavigateBack();
        }

        protected override void CleanUp()
        {
            // Cancelling the token stops the location polling started in LoadScanned.
            cts.Cancel();
        }
    }
}
