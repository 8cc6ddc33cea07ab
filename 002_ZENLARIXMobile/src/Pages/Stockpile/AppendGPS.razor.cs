/*
 * Lets a user scan a load's barcode, check that the load sits in a stockpile, and attach a live
 * GPS fix to it. On first render a modal scan dialog opens. A scanned load ID is fetched and
 * checked, and the page then subscribes to location changes, starts polling and creates an
 * OpenLayers map through JS interop. Each fix updates Center, its timestamp, the map circle and
 * the rendered footer. Append checks that the fix is fresh and accurate enough, asking for
 * confirmation when accuracy is poor, then posts it and navigates back. CleanUp cancels the shared
 * token that stops the polling.
 */
using ZENLARIX.Api;
using ZENLARIX.Mobile.Components;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Mobile.NativeXaml;
using ZENLARIX.Mobile.Services;
using ZENLARIX.Models.Read.Loads;
using ZENLARIX.Models.Write.General;
using ZENLARIX.Utilities;
using BriteLor.Properties;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Microsoft.Maui.Devices.Sensors;
using MudBlazor;

namespace ZENLARIX.Mobile.Pages.Stockpile
{
    [Route("/stockpile/appendgps")]
    public class AppendGPS : StandardComponent
    {
        /// <summary>
        /// Source of fixes through its LocationChanged event and BeginPoll, and of
        /// AccuracyThresholdMeters, which drives both BadAccuracy and the low-accuracy confirmation
        /// text.
        /// </summary>
        [Inject] public LocationService LocationService { get; set; }
        /// <summary>
        /// Used only to call the functions defined in MapScript, which are emitted by
        /// BuildRenderTree, so these calls come after the first render.
        /// </summary>
        [Inject] IJSRuntime JS { get; set; }

        /// <summary>
        /// Inner SVG path markup passed as StartIcon to the Append and Cancel buttons respectively.
        /// </summary>
        private const string CheckIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M9 16.17L4.83 12l-1.42 1.41L9 19 21 7l-1.41-1.41z\"/>";
        private const string CancelIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M12 2C6.47 2 2 6.47 2 12s4.47 10 10 10 10-4.47 10-10S17.53 2 12 2zm5 13.59L15.59 17 12 13.41 8.41 17 7 15.59 10.59 12 7 8.41 8.41 7 12 10.59 15.59 7 17 8.41 13.41 12 17 15.59z\"/>";

        /// <summary>
        /// Injected as a raw script block. initAppendGPSMap takes (lon, lat) but updateAppendGPSLocation takes (lat,
        /// lon), so callers must keep this order. updateAppendGPSLocation does nothing until initAppendGPSMap has
        /// run, so fixes that arrive earlier never reach the map, though Center is still updated.
        /// Each fix replaces the layer's source, so only one 3 m circle is drawn at a time.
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
    function initAppendGPSMap(lon, lat) {
        map = new ol.Map({
            target: 'map',
            layers: [
                new ol.layer.Tile({
                    source: new ol.source.XYZ({
                        url: 'https://maptiles.example/gpstiles/tiles/gs_{x}_{y}_{z}.jpg',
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

    function updateAppendGPSLocation(lat, lon) { 
        if (map === undefined)
            return;
        currentLocationLayer.setSource(new ol.source.Vector({ features: [makeAppendGPSCircle(lat, lon, 3.0)] }));
        map.getView().setCenter(ol.proj.fromLonLat([lon, lat]));
    }

    function makeAppendGPSCircle(lat, lon, radiusMeters) {
        const circle = new ol.geom.Circle(ol.proj.fromLonLat([lon, lat]), radiusMeters);
        const circleFeature = new ol.Feature({
            geometry: circle,
        });
        return circleFeature;
    }

</script>";

        /// <summary>
        /// Builds the page by hand as three stacked MudPapers: a fixed header with load details, a
        /// map area that grows to fill the space, and a fixed footer with the position and buttons.
        /// Sequence numbers are hard-coded and must stay unique and stable. The helpers consume
        /// fixed blocks of them, so new content has to fit into the gaps.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudPaper>(0);
            builder.AddComponentParameter(1, "Class", "d-flex flex-column align-stretch mud-height-full my-0");
            builder.AddComponentParameter(2, "Elevation", 0);
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(page =>
            {
                // load details
                page.OpenComponent<MudPaper>(4);
                page.AddComponentParameter(5, "Class", "flex-none");
                page.AddComponentParameter(6, "Elevation", 0);
                page.AddAttribute(7, "ChildContent", (RenderFragment)(header =>
                {
                    // Stays empty until LoadScanned has accepted a load, so nothing shows above
                    // the map while scanning.
                    if (load != null)
                    {
                        header.OpenComponent<MudGrid>(8);
                        header.AddComponentParameter(9, "Class", "ma-0");
                        header.AddComponentParameter(10, "Spacing", 0);
                        header.AddAttribute(11, "ChildContent", (RenderFragment)(details =>
                        {
                            // Each call uses sequence through sequence+15, which is why the starts
                            // step by 17. The last row, at 148, ends at 163, below the map's 165.
                            AddDetailRow(details, 12, Strings.LoadID, load.ID);
                            AddDetailRow(details, 29, Strings.Grower, load.GrowerName);
                            AddDetailRow(details, 46, Strings.Field, load.FieldName);
                            AddDetailRow(details, 63, Strings.Variety, load.VarietyDescription);
                            AddDetailRow(details, 80, Strings.FarmingType, load.FarmingTypeDescription);
                            AddDetailRow(details, 97, Strings.FieldTicketNumber, load.LoadIdentifier);
                            // CurrentLoadLocation cannot be null here, because LoadScanned only
                            // assigns load after rejecting a null CurrentLoadLocation.
                            AddDetailRow(details, 114, Strings.Yard, load.CurrentLoadLocation.AreaDescription);
                            AddDetailRow(details, 131, Strings.Row, load.CurrentLoadLocation.AreaRowDescription);
                            AddDetailRow(details, 148, Strings.Pile, load.CurrentLoadLocation.AreaColumnDescription);
                        }));
                        header.CloseComponent();
                    }
                }));
                page.CloseComponent();

                // map
                page.OpenComponent<MudPaper>(165);
                page.AddComponentParameter(166, "Class", "flex-shrink-1 flex-grow-1");
                page.AddComponentParameter(167, "Elevation", 0);
                page.AddAttribute(168, "ChildContent", (RenderFragment)(mapArea =>
                {
                    // The element id must stay "map", because initAppendGPSMap targets it by that id.
                    mapArea.AddMarkupContent(169, "<div id=\"map\" style=\"height:100%\"></div>");
                }));
                page.CloseComponent();

                // position and actions
                page.OpenComponent<MudPaper>(171);
                page.AddComponentParameter(172, "Class", "flex-none");
                page.AddComponentParameter(173, "Elevation", 0);
                page.AddAttribute(174, "ChildContent", (RenderFragment)(footer =>
                {
                    footer.OpenComponent<MudGrid>(175);
                    footer.AddComponentParameter(176, "Class", "ma-0");
                    footer.AddComponentParameter(177, "Spacing", 1);
                    footer.AddComponentParameter(178, "Style", "width:100%");
                    footer.AddAttribute(179, "ChildContent", (RenderFragment)(position =>
                    {
                        // Until the first live fix, Center is null and every cell shows
                        // WaitingForGPS. N7 prints seven decimal places. These rows use sequence
                        // through sequence+13, so the starts step by 15: 180, 195, 210, with the
                        // last ending at 223 before 226.
                        AddPositionRow(position, 180, Strings.Latitude, Center?.Latitude.ToString("N7") ?? Strings.WaitingForGPS);
                        AddPositionRow(position, 195, Strings.Longitude, Center?.Longitude.ToString("N7") ?? Strings.WaitingForGPS);
                        // A fix with no accuracy value also shows the waiting text. The value
                        // turns to the error colour only when BadAccuracy is true.
                        AddPositionRow(position, 210, Strings.Accuracy, Center?.Accuracy?.ToString("N2") ?? Strings.WaitingForGPS,
                            BadAccuracy ? MudBlazor.Color.Error : MudBlazor.Color.Inherit);

                        position.OpenComponent<MudItem>(226);
                        position.AddComponentParameter(227, "xs", 6);
                        position.AddAttribute(228, "ChildContent", (RenderFragment)(appendItem =>
                        {
                            appendItem.OpenComponent<MudButton>(229);
                            appendItem.AddComponentParameter(230, "Variant", Variant.Filled);
                            appendItem.AddComponentParameter(231, "FullWidth", true);
                            appendItem.AddComponentParameter(232, "StartIcon", CheckIcon);
                            // Enabled once any fix has arrived. Append still re-checks the fix's
                            // age, because an enabled button can hold a stale fix.
                            appendItem.AddComponentParameter(233, "Disabled", Center == null);
                            appendItem.AddComponentParameter(234, "Class", "mud-theme-success py-5");
                            appendItem.AddComponentParameter(235, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Append));
                            appendItem.AddAttribute(236, "ChildContent", (RenderFragment)(appendText => appendText.AddContent(237, Strings.AppendGPS)));
                            appendItem.CloseComponent();
                        }));
                        position.CloseComponent();

                        position.OpenComponent<MudItem>(239);
                        position.AddComponentParameter(240, "xs", 6);
                        position.AddAttribute(241, "ChildContent", (RenderFragment)(cancelItem =>
                        {
                            cancelItem.OpenComponent<MudButton>(242);
                            cancelItem.AddComponentParameter(243, "Variant", Variant.Filled);
                            cancelItem.AddComponentParameter(244, "FullWidth", true);
                            cancelItem.AddComponentParameter(245, "StartIcon", CancelIcon);
                            cancelItem.AddComponentParameter(246, "Class", "mud-theme-error py-5");
                            cancelItem.AddComponentParameter(247, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
                            cancelItem.AddAttribute(248, "ChildContent", (RenderFragment)(cancelText => cancelText.AddContent(249, Strings.Cancel)));
                            cancelItem.CloseComponent();
                        }));
                        position.CloseComponent();
                    }));
                    footer.CloseComponent();
                }));
                page.CloseComponent();
            }));
            builder.CloseComponent();

            // Placed after the outer paper so that the map functions are defined by the block this
            // page renders. LoadScanned and LocationService_LocationChanged call them by name.
            builder.AddMarkupContent(251, MapScript);
        }

        /// <summary>
        /// Renders one label/value pair as two grid cells, xs 4 and xs 8, filling the 12-column
        /// row. It consumes sequence to sequence+15, with +8 unused. value is an object, so numeric
        /// IDs are rendered directly by AddContent.
        /// </summary>
        private static void AddDetailRow(RenderTreeBuilder builder, int sequence, string label, object value)
        {
            builder.OpenComponent<MudItem>(sequence);
            builder.AddComponentParameter(sequence + 1, "xs", 4);
            builder.AddComponentParameter(sequence + 2, "Class", "mud-theme-primary");
            builder.AddAttribute(sequence + 3, "ChildContent", (RenderFragment)(labelItem =>
            {
                labelItem.OpenComponent<MudText>(sequence + 4);
                labelItem.AddComponentParameter(sequence + 5, "Class", "pl-2");
                labelItem.AddAttribute(sequence + 6, "ChildContent", (RenderFragment)(labelText => labelText.AddContent(sequence + 7, label)));
                labelItem.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudItem>(sequence + 9);
            builder.AddComponentParameter(sequence + 10, "xs", 8);
            builder.AddAttribute(sequence + 11, "ChildContent", (RenderFragment)(valueItem =>
            {
                valueItem.OpenComponent<MudText>(sequence + 12);
                valueItem.AddComponentParameter(sequence + 13, "Class", "pl-2");
                valueItem.AddAttribute(sequence + 14, "ChildContent", (RenderFragment)(valueText => valueText.AddContent(sequence + 15, value)));
                valueItem.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Same pattern as AddDetailRow with xs 3 and xs 9, consuming sequence to sequence+13. The
        /// Color parameter is added only when a colour is passed, so the latitude and longitude
        /// rows keep MudText's default colour.
        /// </summary>
        private static void AddPositionRow(RenderTreeBuilder builder, int sequence, string label, string value, MudBlazor.Color? color = null)
        {
            builder.OpenComponent<MudItem>(sequence);
            builder.AddComponentParameter(sequence + 1, "xs", 3);
            builder.AddComponentParameter(sequence + 2, "Class", "mud-theme-primary");
            builder.AddAttribute(sequence + 3, "ChildContent", (RenderFragment)(labelItem =>
            {
                labelItem.OpenComponent<MudText>(sequence + 4);
                labelItem.AddAttribute(sequence + 5, "ChildContent", (RenderFragment)(labelText => labelText.AddContent(sequence + 6, label)));
                labelItem.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudItem>(sequence + 7);
            builder.AddComponentParameter(sequence + 8, "xs", 9);
            builder.AddAttribute(sequence + 9, "ChildContent", (RenderFragment)(valueItem =>
            {
                valueItem.OpenComponent<MudText>(sequence + 10);
                if (color != null)
                    valueItem.AddComponentParameter(sequence + 11, "Color", color.Value);
                valueItem.AddAttribute(sequence + 12, "ChildContent", (RenderFragment)(valueText => valueText.AddContent(sequence + 13, value)));
                valueItem.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Runs only on the first render: sets the title, then pushes the scanner modally onto the
        /// MAUI navigation stack. A null result or the second callback sends the user back.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                SetPageTitle(Strings.AppendGPSToLoad);

                await Application.Current.MainPage.Navigation.PushModalAsync(new ScanDialog(BarcodeRegex.LoadRegex,
                    async result =>
                    {
                        if (result != null)
                        {
                            // Skips the first two characters and parses the rest; a result of 6
                            // characters yields the integer in characters 3 to 6. int.Parse throws
                            // on a non-numeric remainder, and this parse happens before
                            // LoadScanned adds its error handling.
                            var loadID = int.Parse(result[2..]);
                            await LoadScanned(loadID);
                        }
                        else
                            NavigationService.NavigateBack();
                    },
                    () =>
                    {
                        NavigationService.NavigateBack();
                    }));
            }
        }


        /// <summary>
        /// Fetches the load for the current crop year and validates it. It then, in this order,
        /// stores it, subscribes to fixes, starts polling and initialises the map. All of this runs
        /// inside ExecuteWithErrorHandlingAsync.
        /// </summary>
        private Task LoadScanned(int loadID)
        {
            return ExecuteWithErrorHandlingAsync(async () =>
            {
                var load = await ApiProvider.Get<ILoadModule>().LoadSingle(loadID, Globals.CropYear);

                // Rejects a load that has no current location, has no InDTS, is in an area that is
                // not a stockpile, or lacks an X/Y position. load is never assigned in that case,
                // and the page navigates back.
                if (load.CurrentLoadLocation == null || load.CurrentLoadLocation.InDTS == null || !load.CurrentLoadLocation.AreaIsStockpile || !load.CurrentLoadLocation.HasXYPosition)
                {
                    await DialogService.ShowMessageBox(Strings.Error, Strings.ErrorLoadNotInStockpile, "OK");
                    NavigationService.NavigateBack();
                }
                else
                {
                    // An existing GPS location only produces a warning. The flow continues, so
                    // Append sends a new fix for such a load.
                    if (load.CurrentLoadLocation.GPSLocation != null)
                    {
                        await DialogService.ShowMessageBox(Strings.Warning, Strings.WarningLoadAlreadyHasGPS, "OK");
                    }

                    this.load = load;

                    // watch GPS position
                    LocationService.LocationChanged += LocationService_LocationChanged;

                    // run or re-run GPS polling.  If location services unavailable, we currently do not ask for permissions
                    LocationService.BeginPoll((s) => PollDecline(), cts.Token);

                    // With no cached fix the map starts centred at 0,0. The first live fix then
                    // recentres it through updateAppendGPSLocation.
                    var startLon = 0.0;
                    var startLat = 0.0;


                    // get cached location to speed up center of map
                    var location = await LocationService.GetCachedLocation();
                    if (location != null)
                    {
                        startLon = location.Longitude;
                        startLat = location.Latitude;
                    }

					
                    // init the map with whatever center we've been able to get
                    await JS.InvokeVoidAsync("initAppendGPSMap", startLon, startLat);
                }
            });
        }

        /// <summary>
        /// Each fix overwrites Center and stamps lastLocationDTS with local time; Append uses that
        /// stamp for its 30 s freshness check. The JS call takes latitude then longitude.
        /// StateHasChanged then re-renders the footer values, the accuracy colour and the Append
        /// button's disabled state.
        /// </summary>
        public async void LocationService_LocationChanged(object sender, GpsLocationChangedEventArgs e)
        {
            Center = e.Location;
            lastLocationDTS = DateTime.Now;

            await JS.InvokeVoidAsync("updateAppendGPSLocation", Center.Latitude, Center.Longitude);

            StateHasChanged();
        }

        /// <summary>
        /// Called through the callback given to BeginPoll. It shows an unsupported-device error and
        /// then leaves the page.
        /// </summary>
        private async void PollDecline()
        {
            await DialogService.ShowMessageBox(Strings.Error, Strings.ThisFeatureIsNotSupportedOnThisDevice, "OK");
            NavigationService.NavigateBack();
        }

        /// <summary>
        /// Shared with BeginPoll through its Token. CleanUp cancels it when the page is torn down.
        /// </summary>
        CancellationTokenSource cts = new CancellationTokenSource();

        /// <summary>
        /// Null until a scanned load passes the checks in LoadScanned. It drives the header and
        /// supplies the ID and AuditID for Append.
        /// </summary>
        private Load load { get; set; } = null;
        /// <summary>
        /// Latest live fix, null until the first LocationChanged event.
        /// </summary>
        private Location Center { get; set; } = null;
        /// <summary>
        /// True only when accuracy is known and strictly greater than the threshold. With a
        /// threshold of 5, an accuracy of 5.0 gives false and 7.2 gives true. An unknown accuracy
        /// gives false.
        /// </summary>
        private bool BadAccuracy
        {
            get
            {
                return Center is not null && Center.Accuracy is not null && Center.Accuracy > LocationService.AccuracyThresholdMeters;
            }
        }

        /// <summary>
        /// Local time of the most recent fix, null until one arrives.
        /// </summary>
        DateTime? lastLocationDTS;

        public async void Append()
        {
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                // Values sent to the API come from this copy, taken before any dialog is awaited.
                // A fix that arrives during the confirmation dialog is not sent.
                var location = Center;

                // Rejects a missing fix, an unknown accuracy, or a fix more than 30 s old. A fix
                // 31 s old fails, while one exactly 30 s old passes because the comparison is
                // strict.
                if (location == null || location.Accuracy == null ||  lastLocationDTS == null || (DateTime.Now - lastLocationDTS.Value).TotalSeconds > 30)
                {
                    await DialogService.ShowMessageBox(Strings.Error, Strings.ErrorGpsFixOutdated, "OK");
                    return;
                }

                if ( BadAccuracy)
                {
                    // Anything other than an explicit Yes, including closing the dialog, cancels.
                    var result = await DialogService.ShowMessageBox(Strings.LowAccuracy, string.Format(Strings.ConfirmLowGPSAccuracy, LocationService.AccuracyThresholdMeters), Strings.Yes, Strings.No);

                    if (result != true)
                        return;
                }

                // Accuracy.Value cannot throw here, because the freshness check rejected a null
                // accuracy. If the call throws, NavigateBack is skipped and the page stays open.
                await ApiProvider.Get<IStockpileModule>().AppendGPSToLoad(Globals.SiteID, load.ID, load.AuditID,
                    new GPSLocation() { Latitude = location.Latitude, Longitude = location.Longitude, Accuracy = location.Accuracy.Value });
                NavigationService.NavigateBack();
            });
        }

        /// <summary>
        /// Leaves only on an explicit Yes. A No or a dismissed dialog, which gives a non-true
        /// result, keeps the user on the page.
        /// </summary>
        public async void Cancel()
        {
            if (await DialogService.ShowMessageBox(Strings.Confirm, Strings.AreYouSureYouWantToCancel, Strings.Yes, Strings.No) != true)
                return;

            NavigationService.NavigateBack();
        }

        /// <summary>
        /// Cancelling the token stops the polling started in LoadScanned, when one was started.
        /// </summary>
        protected override void CleanUp()
        {
            cts.Cancel();
        }
    }
}
