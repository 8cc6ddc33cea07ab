/*
 * Shows the device's live GPS position on an OpenLayers map inside a MudBlazor dialog and returns
 * that position when the user confirms it. On init it subscribes to
 * LocationService.LocationChanged and starts a poll tied to cts. After the first render it builds
 * the map through JS, centred on the cached location. Each location event stores the fix and its
 * time, moves the marker and re-renders, which hides the waiting banner and enables Confirm.
 * Confirm rejects a missing, stale or accuracy-less fix, asks before accepting low accuracy, and
 * closes the dialog with the location; Dispose detaches the handler and cancels the poll.
 */
#pragma warning disable 1591

namespace ZENLARIX.Mobile.Pages.Stockpile
{
    using BriteLor.Properties;
    using ZENLARIX.Mobile.Services;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.JSInterop;
    using Microsoft.Maui.Devices.Sensors;
    using MudBlazor;

    /// <summary>
    /// Dispose must run so the injected LocationService drops its event handler, or the service
    /// keeps calling into a closed dialog.
    /// </summary>
    public class ConfirmLocation : ComponentBase, IDisposable
    {
        /// <summary>
        /// Cascaded by the dialog host; Confirm and Cancel close through it, so the component only
        /// works when opened as a MudBlazor dialog.
        /// </summary>
        [CascadingParameter] private MudDialogInstance MudDialog { get; set; }

        [Inject] public IDialogService DialogService { get; set; }

        [Inject] public LocationService LocationService { get; set; }

        [Inject] public NavigationService NavigationService { get; set; }

        /// <summary>
        /// Null until the first LocationChanged event; while null the waiting banner shows and
        /// Confirm is disabled.
        /// </summary>
        private Location CurrentLocation { get; set; }

        /// <summary>
        /// Local time of the last fix, compared with DateTime.Now in Confirm to reject fixes older
        /// than 30 seconds.
        /// </summary>
        private DateTime? lastLocationDTS;

        /// <summary>
        /// A missing location or missing accuracy compares as false, so this only flags a known
        /// accuracy above 6 metres.
        /// </summary>
        private bool BadAccuracy => CurrentLocation?.Accuracy > LocationService.AccuracyThresholdMeters;

        /// <summary>
        /// Sequence numbers are fixed per call site so the renderer can match frames between
        /// renders; only the banner and the Confirm button's Disabled state depend on
        /// CurrentLocation.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudBlazor.MudDialog>(0);
            builder.AddComponentParameter(1, "Class", "mud-height-full");
            builder.AddComponentParameter(2, "ContentClass", "flex-grow-1 flex-shrink-1");
            builder.AddComponentParameter(3, "ActionsClass", "flex-none");
            builder.AddAttribute(4, "DialogContent", (RenderFragment)(content =>
            {
                if (CurrentLocation == null)
                {
                    // Absolutely positioned with z-index 100, the banner overlays the map div
                    // instead of pushing it down.
                    content.OpenComponent<MudPaper>(5);
                    content.AddComponentParameter(6, "Style", "z-index:100; position:absolute;");
                    content.AddComponentParameter(7, "Elevation", 0);
                    content.AddComponentParameter(8, "Class", "mx-0");
                    content.AddComponentParameter(9, "Square", true);
                    content.AddAttribute(10, "ChildContent", (RenderFragment)(paper =>
                    {
                        paper.OpenComponent<MudText>(11);
                        paper.AddComponentParameter(12, "Class", "mx-2");
                        paper.AddComponentParameter(13, "Align", Align.Center);
                        paper.AddComponentParameter(14, "Typo", Typo.h5);
                        paper.AddComponentParameter(15, "Color", Color.Error);
                        paper.AddAttribute(16, "ChildContent", (RenderFragment)(text =>
                        {
                            text.AddContent(17, Strings.WaitingForGPS);
                        }));
                        paper.CloseComponent();
                    }));
                    content.CloseComponent();
                }
                // The map div is emitted on every render, with or without a fix. initConfirmLocationMap targets
                // it by id on the first render, so it must exist by then.
                content.AddMarkupContent(18, "<div id=\"map\" style=\"height:100%;\"></div>");
            }));
            builder.AddAttribute(19, "DialogActions", (RenderFragment)(actions =>
            {
                actions.OpenComponent<MudGrid>(20);
                actions.AddComponentParameter(21, "Class", "ma-0");
                actions.AddComponentParameter(22, "Spacing", 1);
                actions.AddComponentParameter(23, "Style", "width:100%");
                actions.AddAttribute(24, "ChildContent", (RenderFragment)(grid =>
                {
                    grid.OpenComponent<MudItem>(25);
                    grid.AddComponentParameter(26, "xs", 6);
                    grid.AddAttribute(27, "ChildContent", (RenderFragment)(item =>
                    {
                        item.OpenComponent<MudButton>(28);
                        item.AddComponentParameter(29, "Class", "py-3");
                        item.AddComponentParameter(30, "Color", Color.Primary);
                        item.AddComponentParameter(31, "Variant", Variant.Filled);
                        item.AddComponentParameter(32, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
                        item.AddComponentParameter(33, "FullWidth", true);
                        // Re-evaluated on each render; StateHasChanged in the location handler
                        // enables it once a fix exists, though Confirm still checks the fix
                        // itself.
                        item.AddComponentParameter(34, "Disabled", CurrentLocation == null);
                        item.AddAttribute(35, "ChildContent", (RenderFragment)(button =>
                        {
                            button.AddContent(36, "Confirm");
                        }));
                        item.CloseComponent();
                    }));
                    grid.CloseComponent();
                    grid.AddMarkupContent(37, "\r\n            ");
                    grid.OpenComponent<MudItem>(38);
                    grid.AddComponentParameter(39, "xs", 6);
                    grid.AddAttribute(40, "ChildContent", (RenderFragment)(item =>
                    {
                        item.OpenComponent<MudButton>(41);
                        item.AddComponentParameter(42, "Class", "py-3");
                        item.AddComponentParameter(43, "Color", Color.Error);
                        item.AddComponentParameter(44, "Variant", Variant.Filled);
                        item.AddComponentParameter(45, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
                        item.AddComponentParameter(46, "FullWidth", true);
                        item.AddAttribute(47, "ChildContent", (RenderFragment)(button =>
                        {
                            button.AddContent(48, "Cancel");
                        }));
                        item.CloseComponent();
                    }));
                    grid.CloseComponent();
                }));
                actions.CloseComponent();
            }));
            builder.CloseComponent();
            // The inline script below uses the global ol object that this OpenLayers script
            // provides.
            builder.AddMarkupContent(49, "\r\n\r\n\r\n<link rel=\"stylesheet\" href=\"/css/ol_v8.1.0.css\">\r\n<script type=\"text/javascript\" src=\"/js/ol_v8.1.0.js\"></script>\r\n");
            // updateConfirmLocationLocation swaps in a new source each time, so only one marker circle is ever
            // shown. The view never zooms out below 18.
            builder.AddMarkupContent(50, @"<script>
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
    function initConfirmLocationMap(lon, lat) {
        map = new ol.Map({
            target: 'map',
            layers: [
                new ol.layer.Tile({
                    source: new ol.source.XYZ({
                        url: 'https://tiles.example/gpstiles/tiles/gs_{x}_{y}_{z}.jpg',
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

    function updateConfirmLocationLocation(lat, lon) {
        if (map === undefined)
            return;
        currentLocationLayer.setSource(new ol.source.Vector({ features: [makeConfirmLocationCircle(lat, lon, 3.0)] }));
        map.getView().setCenter(ol.proj.fromLonLat([lon, lat]));
    }

    function makeConfirmLocationCircle(lat, lon, radiusMeters) {
        const circle = new ol.geom.Circle(ol.proj.fromLonLat([lon, lat]), radiusMeters);
        const circleFeature = new ol.Feature({
            geometry: circle,
        });
        return circleFeature;
    }

</script>


 ");
            // Makes the fullscreen dialog's inner container a full-height flex column, so the
            // growing content area gives the map div's height:100% real space.
            builder.AddMarkupContent(51, @"<style>
    .mud-dialog-fullscreen > .outline-none {
        height: 100%;
    }

        .mud-dialog-fullscreen > .outline-none > div {
            display:flex;
            flex-direction:column;
            height:100%;
    }
 </style>");
        }

        /// <summary>
        /// Subscribing before BeginPoll means fixes raised by the poll reach the handler. The error
        /// text passed to the callback is not shown; the user gets a fixed not-supported message
        /// and is sent back. Nothing is awaited, so a completed task is returned.
        /// </summary>
        protected override Task OnInitializedAsync()
        {
            LocationService.LocationChanged += LocationService_LocationChanged;
            LocationService.BeginPoll(async (string error) =>
            {
                await DialogService.ShowMessageBox(
                Strings.Error,
                Strings.ThisFeatureIsNotSupportedOnThisDevice);
                NavigationService.NavigateBack();
            }, cts.Token);

            return Task.CompletedTask;
        }

        /// <summary>
        /// The map is built once; later renders reuse the same div, so the ol.Map created here
        /// stays attached.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                var centerLon = 0d;
                var centerLat = 0d;
                // The cached location only seeds the map centre; it does not set CurrentLocation,
                // so Confirm stays disabled until a live event arrives.
                var loc = await LocationService.GetCachedLocation();
                if (loc is not null)
                {
                    centerLon = loc.Longitude;
                    centerLat = loc.Latitude;
                }
                // initConfirmLocationMap takes longitude first, but updateConfirmLocationLocation takes latitude first. With no
                // cached location the map starts centred on 0,0 until the first fix moves it.
                await JS.InvokeVoidAsync("initConfirmLocationMap", centerLon, centerLat);
            }
        }
         
        /// <summary>
        /// Used both for map setup after the first render and for marker updates in the location
        /// handler.
        /// </summary>
        [Inject] private IJSRuntime JS { get; set; }
        
        /// <summary>
        /// Detaches the handler, then cancels the token given to BeginPoll, ending the poll with
        /// the component.
        /// </summary>
        public void Dispose()
        {
            LocationService.LocationChanged -= LocationService_LocationChanged;
            cts.Cancel();
        }
        
        /// <summary>
        /// One source per component instance, cancelled only in Dispose.
        /// </summary>
        private readonly CancellationTokenSource cts = new();
        
        /// <summary>
        /// The fix and its time are stored before the JS call, so Confirm sees them even if the
        /// marker cannot yet be drawn. StateHasChanged then re-renders to drop the banner and
        /// enable Confirm.
        /// </summary>
        public async void LocationService_LocationChanged(object sender, GpsLocationChangedEventArgs e)
        {
            this.CurrentLocation = e.Location;
            lastLocationDTS = DateTime.Now;
            // updateConfirmLocationLocation returns early while the map is undefined. A fix arriving before
            // initConfirmLocationMap still sets CurrentLocation but draws no marker.
            await JS.InvokeVoidAsync("updateConfirmLocationLocation", CurrentLocation.Latitude, CurrentLocation.Longitude);
            StateHasChanged();
        }

        /// <summary>
        /// A fix taken at 10:00:00 and confirmed at 10:00:31 is 31 seconds old and shows the
        /// outdated error. One confirmed at exactly 10:00:30 passes, since only more than 30
        /// seconds is rejected. Every rejection returns and leaves the dialog open.
        /// </summary>
        public async void Confirm()
        {
            var loc = CurrentLocation;
            if (loc == null ||
                !loc.Accuracy.HasValue ||
                !lastLocationDTS.HasValue ||
                (DateTime.Now - lastLocationDTS.Value).TotalSeconds > 30)
            {
                await DialogService.ShowMessageBox(
                    Strings.Error,
                    Strings.ErrorGpsFixOutdated);
                return;
            }
            
            // Accuracy is known to have a value here because of the check above, so BadAccuracy
            // reduces to comparing it with the threshold.
            if (BadAccuracy)
            {
                // The threshold is formatted into the prompt text; Yes and No are the button
                // labels.
                bool? result = await DialogService.ShowMessageBox(
                Strings.LowAccuracy,
                string.Format(Strings.ConfirmLowGPSAccuracy, LocationService.AccuracyThresholdMeters),
                Strings.Yes,
                Strings.No);

                // A dismissed prompt (null) is treated like No, and the dialog stays open for
                // another try.
                if (result == null || result == false)
                    return;
            }

            // Reads CurrentLocation again rather than loc. A fix arriving while the low-accuracy
            // prompt was open is the one returned, and it has not been re-checked.
            this.MudDialog.Close(DialogResult.Ok(CurrentLocation));
        }

        public void Cancel()
        {
            // Closes with a cancelled result, so the caller gets no location.
            this.MudDialog.Cancel();
        }
    }
}

#pragma warning restore 1591
