/*
 * Shows a map of stockpiled loads. On render it lays out a full-height map area with a hidden
 * popup, then the OpenLayers library and an inline script. On the first render it fetches the
 * stockpile map data, builds the map, and draws one layer of circles per yard. It then hands the
 * script a reference to this component, so a click on a circle can fetch that load's details
 * through GetLoadByID and show them in the popup. While the page is open it also polls the device
 * location into CurrentLocation, until CleanUp cancels the shared token.
 */
using ZENLARIX.Api;
using ZENLARIX.Mobile.Components;
using ZENLARIX.Models.Read.Areas;
using ZENLARIX.Models.Read.Loads;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Mobile.Services;
using BriteLor.Properties;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Microsoft.Maui.Devices.Sensors;

namespace ZENLARIX.Mobile.Pages.Stockpile
{
    [Route("/stockpile/map")]
    public class Map : StandardComponent
    {
        /// <summary>
        /// The popup is anchored by its bottom-left area (bottom 12px, left -50px), and both arrows
        /// sit at left 48px, so the arrow tip points at the clicked coordinate. The gray :before
        /// arrow is 1px larger than the white :after arrow drawn over it, which gives the arrow its
        /// outline.
        /// </summary>
        private const string MapStyles = """
            <style>
                .ol-popup {
                    position: absolute;
                    background-color: white;
                    -webkit-filter: drop-shadow(0 1px 4px rgba(0,0,0,0.2));
                    filter: drop-shadow(0 1px 4px rgba(0,0,0,0.2));
                    padding: 15px;
                    border-radius: 10px;
                    border: 1px solid #cccccc;
                    bottom: 12px;
                    left: -50px;
                    min-width: 280px;
                    color: black;
                }

                    .ol-popup:after, .ol-popup:before {
                        top: 100%;
                        border: solid transparent;
                        content: " ";
                        height: 0;
                        width: 0;
                        position: absolute;
                        pointer-events: none;
                    }

                    .ol-popup:after {
                        border-top-color: white;
                        border-width: 10px;
                        left: 48px;
                        margin-left: -10px;
                    }

                    .ol-popup:before {
                        border-top-color: #cccccc;
                        border-width: 11px;
                        left: 48px;
                        margin-left: -11px;
                    }

                .ol-popup-closer {
                    text-decoration: none;
                    position: absolute;
                    top: 2px;
                    right: 8px;
                }

                    .ol-popup-closer:after {
                        content: "✖";
                    }


                .descriptor {
                    background: #e0e0e0;
                    color: black;
                }

                .datavalue {
                    background: white;
                    color: black;
                }
            </style>

            """;

        /// <summary>
        /// The script runs inside the page, so its globals persist across clicks. initStockpileMap must run
        /// before addYard, because addYard adds to the shared map. setLocalReference must run
        /// before a click can look up a load.
        /// </summary>
        private const string MapScript = """
            <script>

                var localReference;
                function setLocalReference(ref) {
                    localReference = ref;
                }

                var PileRadiusMeters = 4.5;
                var map;
                var container;
                var content;
                var closer;
                var overlay;
                function initStockpileMap()
                {
                    closer = document.getElementById('popup-closer');
                    content = document.getElementById('popup-content');
                    container = document.getElementById('popup');
                    overlay = new ol.Overlay({
                        element: container,
                        autoPan: {
                            animation: {
                                duration: 250,
                            },
                        },
                    });
                    closer.onclick = function () {
                        overlay.setPosition(undefined);
                        closer.blur();
                        return false;
                    };
                    map = new ol.Map({
                      target: 'map',
                      layers: [
                        new ol.layer.Tile({
                          source: new ol.source.XYZ({
                              url: 'https://maptiles.example/gpstiles/tiles/gs_{x}_{y}_{z}.jpg',
                            }),
                        })
                      ],
                      overlays: [overlay],
                      view: new ol.View({
                        center: ol.proj.fromLonLat([-119.79833819, 36.84736592]),
                        zoom: 18,
                        maxZoom: 20,
                        minZoom: 18,
                        constrainOnlyCenter: true,
                      }),
                    });
                    map.on('click', async function (evt) {
                        const feature = map.forEachFeatureAtPixel(evt.pixel, function (feature) {
                            return feature;
                        });
                        if (feature) {
                            ld = await localReference.invokeMethodAsync('GetLoadByID', feature.get('loadID'));
                            console.log(ld);
                            console.log(new Date(ld.currentLoadLocation.inDTS));
                            console.log(Date.parse(ld.currentLoadLocation.inDTS));
                            content.innerHTML =
                                '<table>' +
                                '<tr><th colspan=2 style="white-space:nowrap;">Load Information</th><th colspan=2 style="white-space:nowrap;">Stockpile Lot Information</th></tr>' +
                                '<tr><td class="descriptor">Load</td><td class="datavalue">' + escapeHtml(ld.id) + '</td><td class="descriptor">Yard</td><td class="datavalue">' + escapeHtml(ld.currentLoadLocation.areaDescription) + '</td></tr>' +
                                '<tr><td class="descriptor">Grower</td><td class="datavalue">' + escapeHtml(ld.growerName) + '</td><td class="descriptor">Row</td><td class="datavalue">' + escapeHtml(ld.currentLoadLocation.areaRowDescription) + '</td></tr>' +
                                '<tr><td class="descriptor">Field</td><td class="datavalue">' + escapeHtml(ld.fieldName) + '</td><td class="descriptor">Location</td><td class="datavalue">' + escapeHtml(ld.currentLoadLocation.areaColumnDescription) + '</td></tr>' +
                                '<tr><td class="descriptor">Variety</td><td class="datavalue">' + escapeHtml(ld.varietyDescription) + '</td><td class="descriptor">Load Count</td><td class="datavalue">' + escapeHtml(ld.stockpileLotLoadCount) + '</td></tr>' +
                                '<tr><td class="descriptor">Prod. Type</td><td class="datavalue">' + escapeHtml(ld.preferredRunProductTypeDescription) + '</td><td class="descriptor">Total Load Weight</td><td class="datavalue">' + escapeHtml(ld.stockpileLotTotalLoadWeight) + '</td></tr>' +
                                '<tr><td class="descriptor">Load Weight</td><td class="datavalue">' + (ld.netWeightLbs === null ? 'Pending' : escapeHtml(ld.netWeightLbs)) + '</td><td class="descriptor">Last Fumigated</td><td class="datavalue">' + (ld.stockpileLotLastFumigatedDTS === null ? 'Untreated' : escapeHtml(new Date(ld.stockpileLotLastFumigatedDTS).toLocaleString())) + '</td></tr>' +
                                '<tr><td class="descriptor">Date In</td><td class="datavalue">' + escapeHtml(new Date(ld.currentLoadLocation.inDTS).toLocaleString()) + '</td><td class="descriptor">Fumigation Status</td><td class="datavalue">' + escapeHtml(ld.stockpileLotFumigationStatusDescription) + '</td></tr>' +
                                '</table>'
                            overlay.setPosition(evt.coordinate);
                        }
                    });
                }

                function addYard(color, piles)
                {
                    const pileFeatures = [];
                    for(let i = 0; i < piles.length; i++)
                    {
                        pileFeatures.push(makeStockpileCircle(piles[i][0], piles[i][1], piles[i][2]));
                    }
                    const layer = new ol.layer.Vector({
                        source: new ol.source.Vector({ features: pileFeatures }),
                        style: new ol.style.Style({
                            fill: new ol.style.Fill({
                                color: color + 'A7',
                            }),
                            stroke: new ol.style.Stroke({
                                color: color + 'FF',
                                width: 1,
                            }),
                        }),
                    });
                    map.addLayer(layer);
                }

                function makeStockpileCircle(id, lat, lon)
                {
                    const circle = new ol.geom.Circle(ol.proj.fromLonLat([lon, lat]), PileRadiusMeters);
                    const circleFeature = new ol.Feature({
                        geometry: circle,
                    });
                    circleFeature.set('loadID', id, true);
                    return circleFeature;
                }

                function escapeHtml(value)
                {
                    return String(value)
                        .replace(/&/g, '&amp;')
                        .replace(/</g, '&lt;')
                        .replace(/>/g, '&gt;')
                        .replace(/"/g, '&quot;')
                        .replace(/'/g, '&#39;');
                }

            </script>
            """;

        /// <summary>
        /// Raises LocationChanged while the poll started in LoadData runs.
        /// </summary>
        [Inject] public LocationService LocationService { get; set; }
        [Inject] private IJSRuntime JS { get; set; }

        /// <summary>
        /// Holds the latest position received from LocationService_LocationChanged.
        /// </summary>
        public Location CurrentLocation { get; set; }

        private int? zoom = 18;
        /// <summary>
        /// Its token is passed to BeginPoll, and CleanUp cancels it to end the polling for this
        /// page.
        /// </summary>
        CancellationTokenSource cts = new CancellationTokenSource();
        /// <summary>
        /// Null until the first render's data load, then keyed by load ID; GetLoadByID reads it
        /// when a circle is clicked.
        /// </summary>
        Dictionary<int, GPSLoad> Loads;

        /// <summary>
        /// Builds an outer flex MudPaper around an inner one that grows to fill it, so the map
        /// div's height of 100% fills the page. The fixed sequence numbers 0 to 10 identify each
        /// frame for render diffing and must stay constant for a given position in this method.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, MapStyles);
            builder.OpenComponent<MudBlazor.MudPaper>(1);
            builder.AddComponentParameter(2, "Class", "d-flex align-stretch mud-height-full my-0");
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(outerBuilder =>
            {
                outerBuilder.OpenComponent<MudBlazor.MudPaper>(4);
                outerBuilder.AddComponentParameter(5, "Class", "flex-shrink-1 flex-grow-1");
                outerBuilder.AddAttribute(6, "ChildContent", (RenderFragment)(innerBuilder =>
                {
                    // The ids "map", "popup", "popup-closer" and "popup-content" are looked up by
                    // initStockpileMap, so renaming one here breaks the map or its popup.
                    innerBuilder.AddMarkupContent(7, "<div id=\"map\" style=\"height:100%\"></div>\r\n        ");
                    // The popup markup is placed in the page here, and initStockpileMap later
                    // hands this element to an OpenLayers overlay, which positions it on click.
                    innerBuilder.AddMarkupContent(8, "<div id=\"popup\" class=\"ol-popup\"><a href=\"#\" id=\"popup-closer\" class=\"ol-popup-closer\"></a>\r\n            <div id=\"popup-content\"></div></div>");
                }));
                outerBuilder.CloseComponent();
            }));
            builder.CloseComponent();
            // The OpenLayers stylesheet and script come before MapScript, whose functions use the
            // global ol object when they are called after render.
            builder.AddMarkupContent(9, "\r\n\r\n\r\n<link rel=\"stylesheet\" href=\"/css/ol_v8.1.0.css\">\r\n<script type=\"text/javascript\" src=\"/js/ol_v8.1.0.js\"></script>\r\n");
            builder.AddMarkupContent(10, MapScript);
        }

        /// <summary>
        /// Sets the title, subscribes to location changes and starts polling; the map itself is
        /// loaded later in OnAfterRender.
        /// </summary>
        protected override async Task LoadData()
        {
            SetPageTitle(Strings.StockpileMap);
            LocationService.LocationChanged += LocationService_LocationChanged;
            // The error callback is empty, so errors reported by the poll are not surfaced on this
            // page.
            LocationService.BeginPoll(async error =>
            {

            }, cts.Token);
        }

        /// <summary>
        /// Called from the script's click handler through the reference passed to
        /// setLocalReference.
        /// </summary>
        [JSInvokable]
        public GPSLoad GetLoadByID(int id)
        {
            // The indexer throws KeyNotFoundException for an unknown ID. The circles' IDs come
            // from the same map.Loads list that filled this dictionary, so a clicked feature's ID
            // has an entry.
            return Loads[id];
        }

        /// <summary>
        /// Later renders skip this block, so the map is built and its layers added only once per
        /// page instance.
        /// </summary>
        protected override async void OnAfterRender(bool firstRender)
        {
            if (firstRender)
            {
                ExecuteWithErrorHandlingAsync(async () =>
                {
                    // The map data is loaded on the first render only, because initStockpileMap needs the
                    // "map" div to already be in the DOM.
                    var map = await ApiProvider.Get<IStockpileModule>(null).LoadStockpileMapData(Globals.SiteID, StockpileMapType.Stockpile);
                    await JS.InvokeVoidAsync("initStockpileMap");
                    // Each pile is sent as [ID, Latitude, Longitude], the argument order
                    // makeStockpileCircle(id, lat, lon) expects. makeStockpileCircle swaps them to [lon, lat]
                    // because fromLonLat takes longitude first.
                    var yards = map.Loads.GroupBy(f => f.CurrentLoadLocation.AreaID).Select(f => new
                    {
                        Yard = f.Key,
                        Piles = f.Select(v => new[] { v.ID, v.CurrentLoadLocation.GPSLocation.Latitude, v.CurrentLoadLocation.GPSLocation.Longitude })
                    });
                    // ToDictionary throws if two loads share an ID, so the loads returned for the
                    // map must have unique IDs. It runs before setLocalReference, so the
                    // dictionary is filled before the script can call GetLoadByID.
                    Loads = map.Loads.ToDictionary(f => f.ID);
                    // Loads are grouped by AreaID, and each group becomes one vector layer. For
                    // example, loads in areas 3, 3 and 5 give two addYard calls, the first with
                    // two piles and the second with one. The grouping is deferred and is evaluated
                    // as this loop enumerates it.
                    foreach (var yard in yards)
                    {
                        // Every yard gets the same colour. addYard appends two hex digits for
                        // alpha, so "#00FF00" becomes "#00FF00A7" for the fill (167 of 255, about
                        // 65% opaque) and "#00FF00FF" for the fully opaque 1-pixel stroke.
                        await JS.InvokeVoidAsync("addYard", "#00FF00", yard.Piles);
                    }

                    // This runs last, after Loads is set and every layer is drawn. Until it runs,
                    // the script's localReference is undefined.
                    await JS.InvokeVoidAsync("setLocalReference", DotNetObjectReference.Create(this));
                });
            }
        }

        /// <summary>
        /// Cancelling the token stops the location poll that LoadData started with it.
        /// </summary>
        protected override void CleanUp()
        {
            cts.Cancel();
        }

        /// <summary>
        /// Stores the new position and asks for a re-render. Because that render is not the first,
        /// the map is not rebuilt.
        /// </summary>
        public void LocationService_LocationChanged(object sender, GpsLocationChangedEventArgs e)
        {
            CurrentLocation = e.Location;
            StateHasChanged();
            zoom = null;
        }
    }
}
