/*
 * Shows a map that guides the user on foot to a load stored in a stockpile, using the device's
 * GPS. The load ID comes from the route or from a barcode scan dialog opened on first render.
 * LoadScanned fetches the load and rejects it unless it sits in a stockpile area at the current
 * site and has a GPS spot; only then does it start location polling and build the map through JS
 * interop. Each position reported by LocationService replaces CurrentLocation, which the map
 * marker, the distance text and the accuracy colour all read from. CleanUp cancels the token the
 * poll was started with.
 */
using ZENLARIX.Mobile.Services;
using ZENLARIX.Utilities;
using BriteLor.Properties;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Microsoft.Maui.Devices.Sensors;
using MudBlazor;
using ZENLARIX.Models.Read.Loads;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Mobile.NativeXaml;
using ZENLARIX.Mobile.Components;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace ZENLARIX.Mobile.Pages.Stockpile
{
    /// <summary>
    /// Page locates a load using GPS, mainly for finding a load you need to put in inventory, but could use it
    /// for locating any load.
    /// </summary>
    [Route("/Stockpile/LocateLoad")]
    [Route("/Stockpile/LocateLoad/{LoadID:int}")]
    public class LocateLoad : StandardComponent
    {
        /// <summary>
        /// Used to call the global functions that MapScript defines once it is rendered into the
        /// page.
        /// </summary>
        [Inject]
        private IJSRuntime JS { get; set; }


        /// <summary>
        /// Load ID we're tracking GPS of.
        /// This could be parameter or scanned by user.
        /// </summary>
        [Parameter]
        public int? LoadID { get; set; }



        /// <summary>
        /// Stays null until LoadScanned accepts a load, so the details panel renders nothing before
        /// that.
        /// </summary>
        Load load;


        [Inject]
        public LocationService LocationService { get; set; }

        /// <summary>
        /// Its token is handed to LocationService.BeginPoll, and CleanUp cancels it when the page
        /// goes away.
        /// </summary>
        private CancellationTokenSource cts = new CancellationTokenSource();


        /// <summary>
        /// Starts as an empty Location rather than null, so the latitude and longitude rows show
        /// zeros instead of the waiting text until a real fix replaces it. The accuracy row still
        /// shows the waiting text because Accuracy has no value yet. LoadData can also replace it
        /// with null, which the null checks below handle.
        /// </summary>
        private Location CurrentLocation = new Location();
        private DateTime? lastLocationDTS;

        /// <summary>
        /// Defines global layers and functions in the web view. The layers are stacked in this
        /// order: map tiles, threshold, the line from the user to the load, a 3-unit circle at the
        /// load, and the user's own circle on top. The view is locked between zoom 18 and 20, and
        /// each update recentres it on the user. updateLocateLoadLocation does nothing while map is
        /// undefined, so calls made before initLocateLoadMap are ignored.
        /// </summary>
        private const string MapScript = @"<script>
    var map = undefined; // until this page's map is made, not the map another page left
    var currentLocationLayer = new ol.layer.Vector({
        source: new ol.source.Vector({ features: [] }),
        style: new ol.style.Style({
            fill: new ol.style.Fill({
                color: '#00FF00FF',
            }),
            stroke: new ol.style.Stroke({
                color: '#000000',
                width: 1,
            }),
        }),
    });
    var thresholdLayer = new ol.layer.Vector({
        source: new ol.source.Vector({ features: [] }),
        style: new ol.style.Style({
            fill: new ol.style.Fill({
                color: '#FFFF0088',
            })
        }),
    });
    var lineLayer = new ol.layer.Vector({
        source: new ol.source.Vector({ features: [] }),
        style: new ol.style.Style({
            stroke: new ol.style.Stroke({
                color: '#FF0000',
                width: 1
            })
        }),
    });
    var loadPoint;
    function initLocateLoadMap(lat, lon) {
        loadPoint = ol.proj.fromLonLat([lon, lat]);
        map = new ol.Map({
            target: 'map',
            layers: [
                new ol.layer.Tile({
                    source: new ol.source.XYZ({
                        url: 'https://maptiles.example/gpstiles/tiles/gs_{x}_{y}_{z}.jpg',
                    }),
                }),
                thresholdLayer,
                lineLayer,
                new ol.layer.Vector({
                    source: new ol.source.Vector({ features: [makeLocateLoadCircle(lat, lon, 3.0)] }),
                    style: new ol.style.Style({
                        fill: new ol.style.Fill({
                            color: '#0000FFDD',
                        }),
                        stroke: new ol.style.Stroke({
                            color: '#000000',
                            width: 1,
                        }),
                    }),
                }),
                currentLocationLayer
            ],
            view: new ol.View({
                center: ol.proj.fromLonLat([lon, lat]),
                zoom: 18,
                maxZoom: 20,
                minZoom: 18,
                constrainOnlyCenter: true,
            }),
        });
    }

    function updateLocateLoadLocation(lat, lon) {
        if (map === undefined)
            return;
        currentLocationLayer.setSource(new ol.source.Vector({ features: [makeLocateLoadCircle(lat, lon, 3.0)] }));
        lineLayer.setSource(new ol.source.Vector({
            features: [new ol.Feature({
                geometry: new ol.geom.LineString([ol.proj.fromLonLat([lon, lat]), loadPoint]),
                name: ""Line""
            })]
        }));
        map.getView().setCenter(ol.proj.fromLonLat([lon, lat]));
    }

    function makeLocateLoadCircle(lat, lon, radiusMeters) {
        const circle = new ol.geom.Circle(ol.proj.fromLonLat([lon, lat]), radiusMeters);
        const circleFeature = new ol.Feature({
            geometry: circle,
        });
        return circleFeature;
    }

</script>";

        /// <summary>
        /// Straight-line distance in metres from the user to the load. The library returns
        /// kilometres, so for example 0.0125 km becomes 12.5 and is displayed as "12.5". It returns
        /// infinity when either position is missing. It is read only while load is set.
        /// </summary>
        private double Distance
        {
            get
            {
                if (CurrentLocation != null
                    && load.CurrentLoadLocation.GPSLocation != null)
                    return 1000 * Location.CalculateDistance(CurrentLocation, new Location() { Latitude = load.CurrentLoadLocation.GPSLocation.Latitude, Longitude = load.CurrentLoadLocation.GPSLocation.Longitude }, DistanceUnits.Kilometers);
                else
                    return double.PositiveInfinity;
            }
        }
        /// <summary>
        /// A missing location or a null Accuracy makes the lifted comparison false, so the value is
        /// shown as bad only when a real accuracy exceeds the service's threshold.
        /// </summary>
        private bool BadAccuracy => CurrentLocation?.Accuracy > LocationService.AccuracyThresholdMeters;


        /// <summary>
        /// Builds a full-height flex column of three panels: the fixed-height load details, the map
        /// that takes the remaining space, and the fixed-height GPS readout. Sequence numbers
        /// restart at 0 inside each RenderFragment lambda because every fragment gets its own
        /// sequence space. In the outer builder they must stay constant and unique so Blazor can
        /// diff renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudPaper>(0);
            builder.AddComponentParameter(1, "Class", "d-flex flex-column align-stretch mud-height-full my-0");
            builder.AddComponentParameter(2, "Elevation", 0);
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(page =>
            {
                // Load details
                page.OpenComponent<MudPaper>(0);
                page.AddComponentParameter(1, "Class", "flex-none");
                page.AddComponentParameter(2, "Elevation", 0);
                page.AddAttribute(3, "ChildContent", (RenderFragment)(details =>
                {
                    // The details grid is skipped entirely until a load is accepted, which also
                    // keeps Distance from dereferencing a null load.
                    if (load != null)
                    {
                        details.OpenComponent<MudGrid>(0);
                        details.AddComponentParameter(1, "Class", "ma-0");
                        details.AddComponentParameter(2, "Spacing", 0);
                        details.AddAttribute(3, "ChildContent", (RenderFragment)(grid =>
                        {
                            AddDetailRow(grid, Strings.LoadID, load.ID.ToString());
                            AddDetailRow(grid, Strings.Grower, load.GrowerName);
                            AddDetailRow(grid, Strings.Field, load.FieldName);
                            AddDetailRow(grid, Strings.Variety, load.VarietyDescription);
                            AddDetailRow(grid, Strings.FarmingType, load.FarmingTypeDescription);
                            AddDetailRow(grid, Strings.FieldTicketNumber, load.LoadIdentifier);
                            AddDetailRow(grid, Strings.Yard, load.CurrentLoadLocation.AreaDescription);
                            AddDetailRow(grid, Strings.Row, load.CurrentLoadLocation.AreaRowDescription);
                            AddDetailRow(grid, Strings.Pile, load.CurrentLoadLocation.AreaColumnDescription);

                            grid.OpenComponent<MudItem>(10);
                            grid.AddComponentParameter(11, "xs", 12);
                            grid.AddAttribute(12, "ChildContent", (RenderFragment)(item =>
                            {
                                item.OpenComponent<MudText>(0);
                                item.AddComponentParameter(1, "Class", "pl-2");
                                item.AddComponentParameter(2, "Align", Align.Center);
                                item.AddAttribute(3, "ChildContent", (RenderFragment)(text =>
                                {
                                    // Recomputed on every render, so each location change that
                                    // calls StateHasChanged refreshes the distance text.
                                    text.AddContent(0, Distance.ToString("N1"));
                                    text.AddContent(1, " meters away");
                                }));
                                item.CloseComponent();
                            }));
                            grid.CloseComponent();
                        }));
                        details.CloseComponent();
                    }
                }));
                page.CloseComponent();

                // Map
                page.OpenComponent<MudPaper>(4);
                page.AddComponentParameter(5, "Class", "flex-shrink-1 flex-grow-1");
                page.AddComponentParameter(6, "Elevation", 0);
                page.AddAttribute(7, "ChildContent", (RenderFragment)(map =>
                {
                    // The id "map" must match the target name that initLocateLoadMap passes to OpenLayers.
                    // The height of 100% lets the map fill the flexible middle panel.
                    map.AddMarkupContent(0, "<div id=\"map\" style=\"height:100%\"></div>");
                }));
                page.CloseComponent();

                // Current GPS position
                page.OpenComponent<MudPaper>(8);
                page.AddComponentParameter(9, "Class", "flex-none");
                page.AddComponentParameter(10, "Elevation", 0);
                page.AddAttribute(11, "ChildContent", (RenderFragment)(gps =>
                {
                    gps.OpenComponent<MudGrid>(0);
                    gps.AddComponentParameter(1, "Class", "ma-0");
                    gps.AddComponentParameter(2, "Style", "width:100%");
                    gps.AddAttribute(3, "ChildContent", (RenderFragment)(grid =>
                    {
                        // Seven decimal places, for example 45.1234567. Latitude and longitude
                        // pass no colour, so their text keeps MudText's default.
                        AddGpsRow(grid, Strings.Latitude, CurrentLocation?.Latitude.ToString("N7") ?? Strings.WaitingForGPS, null);
                        AddGpsRow(grid, Strings.Longitude, CurrentLocation?.Longitude.ToString("N7") ?? Strings.WaitingForGPS, null);
                        // The accuracy value turns to the error colour while BadAccuracy holds and
                        // inherits the normal colour otherwise.
                        AddGpsRow(grid, Strings.Accuracy, CurrentLocation?.Accuracy?.ToString("N2") ?? Strings.WaitingForGPS,
                            BadAccuracy ? MudBlazor.Color.Error : MudBlazor.Color.Inherit);
                    }));
                    gps.CloseComponent();
                }));
                page.CloseComponent();
            }));
            builder.CloseComponent();
            // The script is written after the page markup so that initLocateLoadMap and updateLocateLoadLocation exist
            // as globals before JS interop calls them.
            builder.AddMarkupContent(4, MapScript);
        }

        /// <summary>
        /// Adds one label/value row to a MudGrid. The label takes 4 of the 12 columns and the value
        /// takes 8, so each call fills exactly one line.
        /// </summary>
        private static void AddDetailRow(RenderTreeBuilder builder, string label, string value)
        {
            builder.OpenComponent<MudItem>(0);
            builder.AddComponentParameter(1, "xs", 4);
            builder.AddComponentParameter(2, "Class", "mud-theme-primary");
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(item =>
            {
                item.OpenComponent<MudText>(0);
                item.AddComponentParameter(1, "Class", "pl-2");
                item.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddContent(0, label)));
                item.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudItem>(4);
            builder.AddComponentParameter(5, "xs", 8);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(item =>
            {
                item.OpenComponent<MudText>(0);
                item.AddComponentParameter(1, "Class", "pl-2");
                item.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddContent(0, value)));
                item.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Same as AddDetailRow but with a 3/9 column split, plus an optional colour for the value.
        /// </summary>
        private static void AddGpsRow(RenderTreeBuilder builder, string label, string value, MudBlazor.Color? valueColor)
        {
            builder.OpenComponent<MudItem>(0);
            builder.AddComponentParameter(1, "xs", 3);
            builder.AddComponentParameter(2, "Class", "mud-theme-primary");
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(item =>
            {
                item.OpenComponent<MudText>(0);
                item.AddAttribute(1, "ChildContent", (RenderFragment)(text => text.AddContent(0, label)));
                item.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudItem>(4);
            builder.AddComponentParameter(5, "xs", 9);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(item =>
            {
                item.OpenComponent<MudText>(0);
                // The Color parameter is added only when a colour is given, so a null leaves
                // MudText's own default in place.
                if (valueColor.HasValue)
                    item.AddComponentParameter(1, "Color", valueColor.Value);
                item.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddContent(0, value)));
                item.CloseComponent();
            }));
            builder.CloseComponent();
        }


        /// <summary>
        /// Does the one-time setup on the first render, then on every render pushes the current
        /// position to the map.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                SetPageTitle(Strings.LocateLoad);
                if (LoadID == null)
                {
                    // On a successful scan, the first two characters of the barcode text are
                    // dropped and the rest is parsed as the load ID; for example "AB1234" gives
                    // 1234. A null result leaves the page, and so does the second callback.
                    ScanDialog scanDialog = new ScanDialog(BarcodeRegex.LoadRegex, async result =>
                    {
                        if (result != null)
                            await LoadScanned(int.Parse(result[2..]));
                        else 
                            NavigationService.NavigateBack();
                    },()=> { NavigationService.NavigateBack(); } );

                    // The scanner is a native modal pushed over the Blazor page, and its callbacks
                    // carry the flow on from there.
                    await Application.Current.MainPage.Navigation.PushModalAsync(scanDialog);
                }
                else
                    await LoadScanned(LoadID.Value);
            }

            // Every render pushes the latest position to the map. Before initLocateLoadMap has run, the
            // script ignores the call.
            if (CurrentLocation != null)
                await JS.InvokeVoidAsync("updateLocateLoadLocation", CurrentLocation.Latitude, CurrentLocation.Longitude);
        }

        /// <summary>
        /// Takes one position fix, waiting at most 10 seconds, so the page has a starting location
        /// before polling reports any. The token source is new and is never cancelled.
        /// </summary>
        protected override async Task LoadData()
        {
            CurrentLocation = await Geolocation.Default.GetLocationAsync(new GeolocationRequest
            {
                DesiredAccuracy = GeolocationAccuracy.Best,
                Timeout = TimeSpan.FromSeconds(10)
            },
                new CancellationTokenSource().Token);
        }


        async Task LoadScanned(int loadID)
        {
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                // Fetches the load for the current crop year. Any exception is handled by
                // ExecuteWithErrorHandlingAsync.
                Load scannedLoad = await ApiProvider.Get<ZENLARIX.Api.ILoadModule>().LoadSingle(loadID, Globals.CropYear);

                // The location null check comes first so the later checks can dereference
                // CurrentLoadLocation. A load with no InDTS, or one whose area is not a stockpile,
                // counts as not in the stockpile.
                if (scannedLoad.CurrentLoadLocation == null || scannedLoad.CurrentLoadLocation.InDTS == null || !scannedLoad.CurrentLoadLocation.AreaIsStockpile)
                {
                   await DialogService.ShowMessageBox(Strings.Error, Strings.ErrorLoadNotInStockpile);
                    NavigationService.NavigateBack();
                    return;
                }
                else if (scannedLoad.SiteID != Globals.SiteID)
                {
                    // A load stored at another site cannot be located from here, so the user is
                    // told and sent back.
                    await DialogService.ShowMessageBox(Strings.Error, Strings.ErrorLoadAtDifferentSite);
                    NavigationService.NavigateBack();
                    return;
                }
                else if (scannedLoad.CurrentLoadLocation.GPSLocation == null)
                {
                    // This load is in a batch yard, i.e. one where all loads in the yard stack are at the same XY so not trackable on GPS
                    await DialogService.ShowMessageBox(Strings.Error, Strings.ErrorLoadDoesNotHaveGPS);
                    // Leaving the page here means no polling is started and no map is built for
                    // this load.
                    NavigationService.NavigateBack();
                    return;
                }

                // Stored only after every check passes, so rendering and Distance never see a
                // rejected load.
                load = scannedLoad;

                // The handler is subscribed before polling starts, so every position the poll
                // reports reaches the page.
                LocationService.LocationChanged += LocationService_LocationChanged;
                LocationService.BeginPoll(OnError, cts.Token);

                // initLocateLoadMap must run before any updateLocateLoadLocation call, since updateLocateLoadLocation returns
                // early while the map is undefined. It runs only after the checks above pass, so
                // the map is only built for a load with a usable GPS spot.
                await JS.InvokeVoidAsync("initLocateLoadMap", load.CurrentLoadLocation.GPSLocation.Latitude, load.CurrentLoadLocation.GPSLocation.Longitude);

                // Places the marker at the position LoadData already obtained, without waiting for
                // the first poll result.
                if (CurrentLocation != null)
                    await JS.InvokeVoidAsync("updateLocateLoadLocation", CurrentLocation.Latitude, CurrentLocation.Longitude);

                // The error text passed in is not shown. Any poll error shows the
                // unsupported-device message and leaves the page.
                async void OnError(string error)
                {
                    await DialogService.ShowMessageBox(Strings.Error, Strings.ThisFeatureIsNotSupportedOnThisDevice);
                    NavigationService.NavigateBack();
                }
            });
        }

        /// <summary>
        /// Runs for each polled position. It moves the map marker and line, and StateHasChanged
        /// then re-renders the distance and GPS rows. That render's OnAfterRenderAsync pushes the
        /// same position to the map once more.
        /// </summary>
        public async void LocationService_LocationChanged(object sender, GpsLocationChangedEventArgs e)
        {
            CurrentLocation = e.Location;
            lastLocationDTS = DateTime.Now;

            await JS.InvokeVoidAsync("updateLocateLoadLocation", CurrentLocation.Latitude, CurrentLocation.Longitude);
            StateHasChanged();
        }

        /// <summary>
        /// Leaves the page only after the user confirms.
        /// </summary>
        public async void Cancel()
        {
            // ShowMessageBox returns a nullable bool, so both No and a dismissed dialog (null)
            // fail the != true test and keep the user on the page.
            if (await DialogService.ShowMessageBox(
                Strings.Confirm,
                Strings.AreYouSureYouWantToCancel,
                yesText: Strings.Yes,
                noText: Strings.No
                ) != true)
            {
                return;
            }
            NavigationService.NavigateBack();
        }

        /// <summary>
        /// Stops the location poll by cancelling the token it was started with.
        /// </summary>
        protected override void CleanUp()
        {
            cts.Cancel();
        }
    }
}
