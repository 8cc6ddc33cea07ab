/*
 * Renders a plant status page: a plant picker, a summary of the current run, a banner listing why
 * tank control is disabled, one SVG drawing per tank and a table of tank contents. LoadData loads
 * the active plants, selects the first, and LoadPlantData fetches that plant's PlantState, wraps
 * each TankState in a TankStateForWidget and joins two realtime groups, one for full refreshes and
 * one for partial ones. TankStateForWidget turns door, product and precleaner states into SVG
 * visibility, fill and text values when it is built, and the static drawing helpers only read
 * those values. The refresh handlers compare synchronization counts to ignore a message, patch the
 * state or reload it, and each path rebuilds TankStates before asking for a re-render. CleanUp
 * runs at the start of every load so that old groups and the connection-state handler are released
 * before new ones are added.
 */
using BriteLor;
using BriteLor.Utilities;
using System.Linq.Expressions;
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read;
using ZENLARIX.Models.Read.Loads;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Mobile.Components;
using ZENLARIX.Mobile.DataAccess;
using static ZENLARIX.Mobile.DataAccess.Groups;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using ZENLARIX.Models.Read.Plants.TankControl;
using GroupNames = ZENLARIX.Api.GroupNames;
using ZENLARIX.Models.Read.Runs;
using ZENLARIX.Utilities;
using BriteLor.Properties;
using static MudBlazor.CategoryTypes;

namespace ZENLARIX.Mobile.Pages.Status
{
    /// <summary>
    /// Page component built by hand in BuildRenderTree rather than from markup, so every element,
    /// attribute and sequence number is written out below. It holds the loaded plants, the selected
    /// plant, its PlantState and the derived widget list, and it keeps these current through
    /// realtime group messages.
    /// </summary>
    [Route("/status/plantstatus")]
    public class PlantStatus : StandardComponent
    {
        /// <summary>
        /// Name of a valueless attribute added to each element the builders open. The same name is
        /// written into SvgDefinitions and every markup string, so built and inserted elements all
        /// carry it and match the same scoped style rules.
        /// </summary>
        private const string CssScope = "b-1e0cz452tz";

        /// <summary>
        /// Markup inserted once into each tank SVG. The pattern ids are what the url(#...) brush
        /// strings in TankStateForWidget point to, and the rect ids are what the shape-inside
        /// styles in DoorTextStyle and the tank text paragraph point to, so renaming an id here
        /// means renaming it there too.
        /// </summary>
        private const string SvgDefinitions =
            "<defs id=\"defs1\" b-1e0cz452tz><rect x=\"0.953125\" y=\"246.625\" width=\"292.6467\" height=\"159.06876\" id=\"rect7\" b-1e0cz452tz></rect>\n" +
            "<rect x=\"59\" y=\"568\" width=\"174\" height=\"54\" id=\"rect2\" b-1e0cz452tz></rect>\n" +
            "<rect x=\"59\" y=\"568\" width=\"174\" height=\"54\" id=\"rect3\" b-1e0cz452tz></rect>\n" +
            "<rect x=\"59\" y=\"568\" width=\"174\" height=\"54\" id=\"rect4\" b-1e0cz452tz></rect>\n" +
            "<rect x=\"59\" y=\"568\" width=\"174\" height=\"54\" id=\"rect5\" b-1e0cz452tz></rect>\n" +
            "<pattern id=\"DangerBrushDiagonal\" width=\"11.4\" height=\"20\" patternUnits=\"userSpaceOnUse\" patternTransform='rotate(45)' b-1e0cz452tz><rect x='0' y='0' width='100%' height='100%' b-1e0cz452tz></rect>\n" +
            "<path d='M 0 0 v 20 z' stroke-width='11.4' stroke='yellow' fill='none' b-1e0cz452tz></path>\n" +
            "<path d='M 11.4 0 v 20 z' stroke-width='11.4' stroke='red' fill='none' b-1e0cz452tz></path></pattern>\n" +
            "<pattern id=\"DangerBrushHorizontal\" width=\"10\" height=\"8\" patternUnits=\"userSpaceOnUse\" b-1e0cz452tz><rect x='0' y='0' width='100%' height='100%' b-1e0cz452tz></rect>\n" +
            "<path d='M 0 0 h 10 z' stroke-width='8' stroke='red' fill='none' b-1e0cz452tz></path>\n" +
            "<path d='M 0 8 h 10 z' stroke-width='8' stroke='yellow' fill='none' b-1e0cz452tz></path></pattern>\n" +
            "<pattern id=\"PartiallyInvalidBrush\" width=\"11.4\" height=\"20\" patternUnits=\"userSpaceOnUse\" patternTransform='rotate(45)' b-1e0cz452tz><rect x='0' y='0' width='100%' height='100%' b-1e0cz452tz></rect>\n" +
            "<path d='M 0 0 v 20 z' stroke-width='11.4' stroke='white' fill='none' b-1e0cz452tz></path>\n" +
            "<path d='M 11.4 0 v 20 z' stroke-width='11.4' stroke='#F09C9C' fill='none' b-1e0cz452tz></path></pattern>\n" +
            "<pattern id=\"PartiallyValidBrush\" width=\"11.4\" height=\"20\" patternUnits=\"userSpaceOnUse\" patternTransform='rotate(45)' b-1e0cz452tz><rect x='0' y='0' width='100%' height='100%' b-1e0cz452tz></rect>\n" +
            "<path d='M 0 0 v 20 z' stroke-width='11.4' stroke='white' fill='none' b-1e0cz452tz></path>\n" +
            "<path d='M 11.4 0 v 20 z' stroke-width='11.4' stroke='#A3F394' fill='none' b-1e0cz452tz></path></pattern></defs>\n";

        /// <summary>
        /// The bottom door texts share this transform: the Closed and Open labels are drawn in the
        /// same place and only their visibility differs.
        /// </summary>
        private const string BottomDoorTextTransform = "matrix(0.26458333,0,0,0.26458333,2.8866465,-41.271814)";
        /// <summary>
        /// The top door texts share this transform, so the top Closed and Open labels overlap the
        /// same way the bottom ones do.
        /// </summary>
        private const string TopDoorTextTransform = "matrix(0.26458333,0,0,0.26458333,7.1199798,-156.10133)";
        /// <summary>
        /// The continuation base, arrow and continuation groups in BuildPrecleaner share this
        /// offset, so they move together against the precleaner belt drawn without it.
        /// </summary>
        private const string PrecleanerTransform = "translate(11.546388,4.657425)";

        /// <summary>
        /// Starts from the hub's state when the page is created. After that, only
        /// Public_OnConnectionStateChanged changes it, and LoadPlantData polls it before joining
        /// groups.
        /// </summary>
        public HubConnectionState ConnectionState { get; set; } = Realtime.ConnectionState;
        /// <summary>
        /// Active plants from LoadData; BuildPlantSelector makes one select item per entry.
        /// </summary>
        public IEnumerable<Plant> Plants { get; set; }

        /// <summary>
        /// Latest state of the selected plant. While it is null, BuildRenderTree renders nothing,
        /// so the page builders below can read it without null checks.
        /// </summary>
        public PlantState PlantState { get; set; }

        /// <summary>
        /// The plant whose state is loaded; its ID is used both for the state request and for the
        /// realtime group names.
        /// </summary>
        public Plant SelectedPlant { get; set; }

        /// <summary>
        /// Deferred Select over PlantState.TankStates, so every enumeration (Count, foreach,
        /// FirstOrDefault) constructs new widget objects and runs Update again on the current tank
        /// states.
        /// </summary>
        public IEnumerable<TankStateForWidget> TankStates { get; set; }

        /// <summary>
        /// Feeds the CSS visibility of the inactive banner. The banner div is always rendered, so
        /// with "hidden" it still keeps its place in the layout.
        /// </summary>
        public string IsInactiveVisibility => TankStates != null && TankStates.Any(x => x.IsInactive) ? "visible" : "hidden";

        /// <summary>
        /// Recomputed on every read from PlantState, so the banner text follows each refresh
        /// without being stored.
        /// </summary>
        public string TankControlInactiveReason => GetTankControlInactiveReason();

        /// <summary>
        /// Subscriptions returned by JoinGroup for the selected plant; CleanUp disposes them and
        /// LoadPlantData clears the list before adding the next pair.
        /// </summary>
        private List<IDisposable> _groups = new List<IDisposable>();

        /// <summary>
        /// Flattened copy of one TankState for drawing and for the table row. The constructor
        /// copies the source values and calls Update once, so the SVG fields describe the tank as
        /// it was at construction and never change afterwards.
        /// </summary>
        public class TankStateForWidget
        {
            /// <summary>
            /// Copies identity, product details and states from the TankState, then derives the SVG
            /// fields; every state value Update reads has to be assigned before the Update call.
            /// </summary>
            public TankStateForWidget(TankState tankState)
            {
                ID = tankState.ID;

                Description = tankState.Description;

                // Product details are copied only when a product is present; otherwise the grower,
                // field and other product fields stay null and the table shows those cells empty.
                HasProduct = tankState.Product != null;

                if (HasProduct)
                {
                    GrowerName = tankState.Product.GrowerName;
                    FieldName = tankState.Product.FieldName;
                    VarietyDescription = tankState.Product.VarietyDescription;
                    HandlerName = tankState.Product.HandlerName;
                    FarmingTypeDescription = tankState.Product.FarmingTypeDescription;
                    PreferredRunProductTypeDescription = tankState.Product.PreferredRunProductTypeDescription;
                    LoadIDDescription = tankState.Product.LoadIDDescription;
                }

                Top = tankState.Top;
                PrecleanerFlow = tankState.PrecleanerFlow;
                Bottom = tankState.Bottom;
                RunProductState = tankState.RunProductState;
                PrecleanerProductState = tankState.PrecleanerProductState;
                IsFutureTopDoorOpen = tankState.IsFutureTopDoorOpen;
                IsInactive = tankState.IsInactive;
                // Must run last, because Update branches on Top, Bottom, the product states,
                // PrecleanerFlow, IsFutureTopDoorOpen and IsInactive.
                Update();
            }

            public int ID { get; set; }

            public string Description { get; set; }

            public bool HasProduct { get; set; }

            public string GrowerName { get; set; }

            public string FieldName { get; set; }

            public string VarietyDescription { get; set; }

            public string HandlerName { get; set; }

            public string FarmingTypeDescription { get; set; }

            public string PreferredRunProductTypeDescription { get; set; }

            public string LoadIDDescription { get; set; }

            /// <summary>
            /// True only for TankEmpty or ProductMatches; ProductInTank and Running give false.
            /// </summary>
            public bool CanAcceptPrecleanerProduct => (PrecleanerProductState == ProductState.TankEmpty || PrecleanerProductState == ProductState.ProductMatches);

            public DoorState Top { get; set; }

            public PrecleanerFlowState PrecleanerFlow { get; set; }

            public DoorState Bottom { get; set; }

            public ProductState RunProductState { get; set; }

            public ProductState PrecleanerProductState { get; set; }

            public bool IsFutureTopDoorOpen { get; set; }

            /// <summary>
            /// When true, Update skips all door, caution and precleaner logic and only colours the
            /// tank by RunProductState.
            /// </summary>
            public bool IsInactive { get; set; }

            //SVG Attributes
            public string TopOpenTextVisibility { get; set; }
            public string BottomOpenTextVisibility { get; set; }
            public string TopClosedTextVisibility { get; set; }
            public string BottomClosedTextVisibility { get; set; }
            public string TopCautionVisibility { get; set; }
            public string BottomCautionVisibility { get; set; }
            public string TankLoadingVisibility { get; set; }
            public string TankUnloadingVisibility { get; set; }
            public string PrecleanerArrowVisibility { get; set; }
            /// <summary>
            /// Integer written into the precleaner group's opacity style: 1 shows it, 0 makes it
            /// fully transparent. It keeps its default of 0 for inactive tanks because Update sets
            /// it only on the active path.
            /// </summary>
            public int PrecleanerOpacity { get; set; }
            public string PrecleanerContinuationVisibility { get; set; }
            public string PrecleanerContinuationBaseVisibility { get; set; }
            /// <summary>
            /// Can hold CRLF pairs; the paragraph that shows it uses white-space:pre, so each pair
            /// becomes a line break in the tank.
            /// </summary>
            public string TankText { get; set; }
            public string TankLoadingFill1 { get; set; }
            public string TankLoadingFill2 { get; set; }
            public string TopOpenTextForeground { get; set; }
            public string TankUnloadingFill { get; set; }
            public string BottomOpenTextForeground { get; set; }
            public string TankProductFill1 { get; set; }
            public string TankProductFill2 { get; set; }
            public string TankTextForeground { get; set; }
            public string PrecleanerContinuationBaseFill { get; set; }
            public string PrecleanerFlowFill { get; set; }
            public string PrecleanerArrowFill1 { get; set; }
            public string PrecleanerArrowFill2 { get; set; }
            public string PrecleanerContinuationFill { get; set; }

            // Brushes
            private string EmptyBrush = "#D3D3D3";
            private string RunningBrush = "#038F17";
            private string MatchingBrush = "#0086B7";
            private string NonMatchingBrush = "#A64C1F";
            private string ValidBrush = "#32EF11";

            private string SolidRedBrush = "#D10303";
            /// <summary>
            /// The url(#...) brushes only resolve because each tank SVG includes SvgDefinitions,
            /// which defines patterns with these ids.
            /// </summary>
            private string DangerBrushDiagonal = "url(#DangerBrushDiagonal)";
            private string DangerBrushHorizontal = "url(#DangerBrushHorizontal)";
            private string PartiallyInvalidBrush = "url(#PartiallyInvalidBrush)";
            /// <summary>
            /// Solid form of the pink stripe colour used in the PartiallyInvalidBrush pattern,
            /// applied to the top door fill when the precleaner flow is TopDoorInvalid.
            /// </summary>
            private string PartiallyInvalidBrushTopDoor = "#F09C9C";
            private string PartiallyValidBrush = "url(#PartiallyValidBrush)";
            
            /// <summary>
            /// Derives every SVG field in four ordered steps: door visibility, run product colours
            /// and text, precleaner cautions, then precleaner flow colours. Later steps overwrite
            /// earlier ones; for example InvalidBelts replaces the top fill chosen from
            /// RunProductState and hides the top Open text. Caution flags are only ever set to
            /// visible after the initial reset, so a caution raised in one step cannot be cleared
            /// by a later one. Example: active, Top Open, Bottom Closed, ProductInTank, precleaner
            /// ProductMatches, flow Valid gives loading and arrow visible, unloading hidden,
            /// NonMatchingBrush with white text, top caution visible and ValidBrush on the
            /// precleaner.
            /// </summary>
            private void Update()
            {
                // Both Open labels start visible and each door step hides them as needed. The
                // Closed labels are assigned only on the inactive path, so on the active path they
                // stay unset.
                TopOpenTextVisibility = "visible";
                BottomOpenTextVisibility = "visible";

                TopCautionVisibility = "hidden";
                BottomCautionVisibility = "hidden";
                TankText = string.Empty;

                // Door visuals apply only to active tanks; inactive tanks get every door overlay
                // hidden in the else branch.
                if (!IsInactive)
                {
                    // Closed and Inactive give the same result for the top door: no loading
                    // overlay, no Open text and no precleaner arrow. Only Open shows the loading
                    // fill and the arrow.
                    switch (Top)
                    {
                        case DoorState.Closed:
                            TankLoadingVisibility = "hidden";
                            TopOpenTextVisibility = "hidden";
                            PrecleanerArrowVisibility = "hidden";
                            break;
                        case DoorState.Open:
                            TankLoadingVisibility = "visible";
                            PrecleanerArrowVisibility = "visible";
                            break;
                        case DoorState.Inactive:
                            TankLoadingVisibility = "hidden";
                            TopOpenTextVisibility = "hidden";
                            PrecleanerArrowVisibility = "hidden";
                            break;
                        // Any DoorState value that has no case here throws
                        // NotImplementedException, so adding a door state means adding a case to
                        // both door switches.
                        default:
                            throw new NotImplementedException();
                    }

                    // The bottom door follows the same rule as the top: only Open shows the
                    // unloading overlay and keeps the Open text visible.
                    switch (Bottom)
                    {
                        case DoorState.Closed:
                            TankUnloadingVisibility = "hidden";
                            BottomOpenTextVisibility = "hidden";
                            break;
                        case DoorState.Open:
                            TankUnloadingVisibility = "visible";
                            break;
                        case DoorState.Inactive:
                            TankUnloadingVisibility = "hidden";
                            BottomOpenTextVisibility = "hidden";
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                }
                else
                {
                    // For inactive tanks the loading, unloading and arrow overlays are hidden
                    // here, and the Open texts are hidden at the end of Update.
                    TankLoadingVisibility = "hidden";
                    PrecleanerArrowVisibility = "hidden";
                    TankUnloadingVisibility = "hidden";
                }

                // Active tanks take their tank body, top and bottom colours from RunProductState,
                // and some combinations with door states raise a caution.
                if (!IsInactive)
                {
                    switch (RunProductState)
                    {
                        case ProductState.TankEmpty:
                            TankText = "EMPTY";
                            SetRunProductFillColor(EmptyBrush, "black");
                            SetRunTopFillColor(EmptyBrush, "black");
                            SetRunBottomFillColor(EmptyBrush, "black");
                            // An open door on an empty tank raises a caution on that door.
                            if (Top == DoorState.Open)
                            {
                                TopCautionVisibility = "visible";
                            }

                            if (Bottom == DoorState.Open)
                            {
                                BottomCautionVisibility = "visible";
                            }

                            break;
                        case ProductState.ProductInTank:
                            // CRLF pairs split the label over three lines once it is shown with
                            // white-space:pre.
                            TankText = "PRODUCT\r\nIN\r\nTANK";
                            // With a product in the tank and the bottom door open, body and top
                            // turn solid red and the bottom gets the striped danger fill with
                            // black text. Otherwise all three use NonMatchingBrush.
                            if (Bottom == DoorState.Open)
                            {
                                SetRunProductFillColor(SolidRedBrush, "white");
                                SetRunTopFillColor(SolidRedBrush, "white");
                                SetRunBottomFillColor(DangerBrushHorizontal, "black");
                            }
                            else
                            {
                                SetRunProductFillColor(NonMatchingBrush, "white");
                                SetRunTopFillColor(NonMatchingBrush, "white");
                                SetRunBottomFillColor(NonMatchingBrush, "white");
                            }

                            break;
                        case ProductState.ProductMatches:
                            TankText = "PRODUCT\r\nMATCHES\r\nRUN";
                            // A matching product still raises the bottom caution when the bottom
                            // door is open, but the colours stay MatchingBrush.
                            if (Bottom == DoorState.Open)
                            {
                                BottomCautionVisibility = "visible";
                            }

                            SetRunProductFillColor(MatchingBrush, "white");
                            SetRunTopFillColor(MatchingBrush, "white");
                            SetRunBottomFillColor(MatchingBrush, "white");
                            break;
                        case ProductState.Running:
                            TankText = "RUNNING";
                            // Both doors open while running adds a second line to the text, so the
                            // tank reads RUNNING then DIRECT.
                            if (Top == DoorState.Open && Bottom == DoorState.Open)
                            {
                                TankText += "\r\nDIRECT";
                            }

                            // While running, an inactive bottom door (not an open one) raises the
                            // bottom caution.
                            if (Bottom == DoorState.Inactive)
                            {
                                BottomCautionVisibility = "visible";
                            }

                            SetRunProductFillColor(RunningBrush, "white");
                            SetRunTopFillColor(RunningBrush, "white");
                            SetRunBottomFillColor(RunningBrush, "white");
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                }
                else
                {
                    // Inactive tanks get the same text and colours per RunProductState as active
                    // ones, but with no door-dependent red or caution variants.
                    switch (RunProductState)
                    {
                        case ProductState.TankEmpty:
                            TankText = "EMPTY";
                            SetRunProductFillColor(EmptyBrush, "black");
                            SetRunTopFillColor(EmptyBrush, "black");
                            SetRunBottomFillColor(EmptyBrush, "black");
                            break;
                        case ProductState.ProductInTank:
                            TankText = "PRODUCT\r\nIN\r\nTANK";
                            SetRunProductFillColor(NonMatchingBrush, "white");
                            SetRunTopFillColor(NonMatchingBrush, "white");
                            SetRunBottomFillColor(NonMatchingBrush, "white");
                            break;
                        case ProductState.ProductMatches:
                            TankText = "PRODUCT\r\nMATCHES\r\nRUN";
                            SetRunProductFillColor(MatchingBrush, "white");
                            SetRunTopFillColor(MatchingBrush, "white");
                            SetRunBottomFillColor(MatchingBrush, "white");
                            break;
                        case ProductState.Running:
                            TankText = "RUNNING";
                            SetRunProductFillColor(RunningBrush, "white");
                            SetRunTopFillColor(RunningBrush, "white");
                            SetRunBottomFillColor(RunningBrush, "white");
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                }

                if (!IsInactive)
                {
                    // Precleaner cautions only ever add to the top caution set by the run step. An
                    // empty or matching tank with the top door open raises it, a tank holding
                    // product raises it only when the flow is TopDoorInvalid, and a running tank
                    // raises it when the top door is inactive.
                    switch (PrecleanerProductState)
                    {
                        case ProductState.TankEmpty:
                            if (Top == DoorState.Open)
                            {
                                TopCautionVisibility = "visible";
                            }

                            break;
                        case ProductState.ProductInTank:
                            if (Top == DoorState.Open && PrecleanerFlow == PrecleanerFlowState.TopDoorInvalid)
                            {
                                TopCautionVisibility = "visible";
                            }

                            break;
                        case ProductState.ProductMatches:
                            if (Top == DoorState.Open)
                            {
                                TopCautionVisibility = "visible";
                            }

                            break;
                        case ProductState.Running:
                            if (Top == DoorState.Inactive)
                            {
                                TopCautionVisibility = "visible";
                            }

                            break;
                        default:
                            throw new NotImplementedException();
                    }

                    // Opacity defaults to shown here, and only the None flow below sets it back to
                    // 0.
                    PrecleanerOpacity = 1;

                    // Chooses one brush for all five precleaner parts. The two Mixed flows share
                    // the striped valid brush. The two invalid flows also recolour the top door,
                    // replacing the fill chosen earlier from RunProductState.
                    switch (PrecleanerFlow)
                    {
                        case PrecleanerFlowState.None:
                            PrecleanerOpacity = 0;
                            break;
                        case PrecleanerFlowState.Valid:
                            SetPrecleanerProductColor(ValidBrush);
                            break;
                        case PrecleanerFlowState.ContinuationAreaMixed:
                        case PrecleanerFlowState.TopDoorMixed:
                            SetPrecleanerProductColor(PartiallyValidBrush);
                            break;
                        // InvalidBelts paints the top door with the horizontal danger stripes and
                        // hides its Open text, even when the door step set it visible.
                        case PrecleanerFlowState.InvalidBelts:
                            SetPrecleanerProductColor(DangerBrushDiagonal);
                            SetRunTopFillColor(DangerBrushHorizontal, "black");
                            TopOpenTextVisibility = "hidden";
                            break;
                        case PrecleanerFlowState.TopDoorInvalid:
                            SetPrecleanerProductColor(PartiallyInvalidBrush);
                            SetRunTopFillColor(PartiallyInvalidBrushTopDoor, "black");
                            break;
                        default:
                            throw new NotImplementedException();
                    }

                    // The continuation and its base are shown only when the future top door is
                    // open; their fills are still set by the flow switch above.
                    if (IsFutureTopDoorOpen)
                    {
                        PrecleanerContinuationVisibility = "visible";
                        PrecleanerContinuationBaseVisibility = "visible";
                    }
                    else
                    {
                        PrecleanerContinuationVisibility = "hidden";
                        PrecleanerContinuationBaseVisibility = "hidden";
                    }
                }
                else
                {
                    // On the inactive path all four door labels are hidden. Together with
                    // PrecleanerOpacity staying 0, this leaves only the tank body, its text and
                    // the outlines visible.
                    PrecleanerContinuationVisibility = "hidden";
                    PrecleanerContinuationBaseVisibility = "hidden";

                    TopOpenTextVisibility = "hidden";
                    BottomOpenTextVisibility = "hidden";
                    TopClosedTextVisibility = "hidden";
                    BottomClosedTextVisibility = "hidden";
                }
            }

            /// <summary>
            /// The top door is drawn as two loading paths, so both fills get the same colour, and
            /// the top Open label takes the matching text colour.
            /// </summary>
            private void SetRunTopFillColor(string color, string textColor)
            {
                TankLoadingFill1 = color;
                TankLoadingFill2 = color;
                TopOpenTextForeground = textColor;
            }

            /// <summary>
            /// The bottom door has a single unloading path; the text colour goes to the bottom Open
            /// label.
            /// </summary>
            private void SetRunBottomFillColor(string color, string textColor)
            {
                TankUnloadingFill = color;
                BottomOpenTextForeground = textColor;
            }

            /// <summary>
            /// The tank body is drawn as two paths (main area and lower funnel), both filled the
            /// same; the text colour is used for TankText.
            /// </summary>
            private void SetRunProductFillColor(string color, string textColor)
            {
                TankProductFill1 = color;
                TankProductFill2 = color;
                TankTextForeground = textColor;
            }

            /// <summary>
            /// All five precleaner fill paths share one colour, so the belt, arrow and continuation
            /// always show the same flow state.
            /// </summary>
            private void SetPrecleanerProductColor(string color)
            {
                PrecleanerContinuationBaseFill = color;
                PrecleanerFlowFill = color;
                PrecleanerArrowFill1 = color;
                PrecleanerArrowFill2 = color;
                PrecleanerContinuationFill = color;
            }
        }

        /// <summary>
        /// Wraps the page in a container and a vertical stack, then hands the stack's content to
        /// BuildPageContent. Sequence numbers are fixed per call site so the render diff can match
        /// frames between renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Nothing is rendered until a PlantState has been loaded; the builders below rely on
            // this and read PlantState and TankStates directly.
            if (PlantState == null)
            {
                return;
            }

            // ChildContent is passed as a RenderFragment lambda, so the inner stack is built when
            // the container renders its content, not at this point.
            builder.OpenComponent<MudContainer>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(container =>
            {
                container.OpenComponent<MudStack>(2);
                container.AddAttribute(3, "ChildContent", (RenderFragment)BuildPageContent);
                container.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Lays out, in order: the plant selector row, a paper with the run summary, the Tanks
        /// title, the inactive banner, and then either the tank drawings with the tank table or a
        /// No Tanks message.
        /// </summary>
        private void BuildPageContent(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudStack>(0);
            builder.AddComponentParameter(1, "Row", true);
            builder.AddComponentParameter(2, "Justify", Justify.SpaceBetween);
            builder.AddAttribute(3, "ChildContent", (RenderFragment)BuildPlantSelector);
            builder.CloseComponent();

            builder.OpenComponent<MudPaper>(4);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(paper =>
            {
                paper.OpenComponent<MudStack>(6);
                paper.AddComponentParameter(7, "Row", false);
                paper.AddAttribute(8, "ChildContent", (RenderFragment)BuildRunSummary);
                paper.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudText>(9);
            builder.AddComponentParameter(10, "Style", "font-size: calc(1.2rem + 1vw);");
            builder.AddComponentParameter(11, "Align", Align.Center);
            builder.AddAttribute(12, "ChildContent", (RenderFragment)(text => text.AddContent(0, Strings.Tanks)));
            builder.CloseComponent();

            // The banner is always emitted and only its visibility changes, so the layout below
            // does not shift when tank control is disabled or re-enabled.
            builder.OpenElement(13, "div");
            // Blank when IsInactiveVisibility is "hidden"; otherwise shows the reasons text from
            // GetTankControlInactiveReason.
            builder.AddAttribute(14, "style", "visibility: " + IsInactiveVisibility);
            builder.AddAttribute(15, CssScope);
            builder.OpenComponent<MudPaper>(16);
            builder.AddComponentParameter(17, "style", " background: #FCC4BD; border: 1px solid black; flex-direction: row; text-align: left;");
            builder.AddAttribute(18, "ChildContent", (RenderFragment)(paper =>
            {
                paper.OpenComponent<MudText>(0);
                paper.AddComponentParameter(1, "Style", "margin: 5px;");
                paper.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddContent(0, TankControlInactiveReason)));
                paper.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();

            // Count enumerates the deferred TankStates, building every widget once just for this
            // check before the widgets and table build them again.
            if (TankStates.Count() > 0)
            {
                builder.OpenComponent<MudStack>(19);
                builder.AddComponentParameter(20, "Class", "svg_stack");
                builder.AddComponentParameter(21, "Row", true);
                builder.AddComponentParameter(22, "Style", "overflow-x: scroll;");
                builder.AddAttribute(23, "ChildContent", (RenderFragment)BuildTankWidgets);
                builder.CloseComponent();

                builder.OpenComponent<MudSimpleTable>(24);
                builder.AddAttribute(25, "ChildContent", (RenderFragment)BuildTankTable);
                builder.CloseComponent();
            }
            else
            {
                builder.OpenComponent<MudText>(26);
                builder.AddComponentParameter(27, "Align", Align.Center);
                builder.AddComponentParameter(28, "Typo", Typo.h5);
                builder.AddAttribute(29, "ChildContent", (RenderFragment)(text => text.AddContent(0, "No Tanks")));
                builder.CloseComponent();
            }
        }

        /// <summary>
        /// Select bound to SelectedPlant. The ValueChanged callback stores the new choice, and
        /// SelectedValuesChanged triggers PlantSelected, which reloads using SelectedPlant.
        /// </summary>
        private void BuildPlantSelector(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudSelect<Plant>>(0);
            builder.AddComponentParameter(1, "Margin", Margin.Dense);
            builder.AddComponentParameter(2, "Variant", Variant.Outlined);
            // Wraps PlantSelected, which takes no arguments, as a callback for the selected-values
            // list; the list itself is not read and the plant comes from SelectedPlant.
            builder.AddComponentParameter(3, "SelectedValuesChanged", EventCallback.Factory.Create<IEnumerable<Plant>>(this, new Func<Task>(PlantSelected)));
            builder.AddComponentParameter(4, "Value", SelectedPlant);
            // Keeps SelectedPlant in step with the select so that the reload and the group names
            // use the chosen plant.
            builder.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<Plant>(this, (Plant value) => { SelectedPlant = value; }));
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(items =>
            {
                // One item per plant in Plants; the item value is the Plant object and its text is
                // the plant description.
                foreach (Plant plant in Plants)
                {
                    items.OpenComponent<MudSelectItem<Plant>>(0);
                    items.AddComponentParameter(1, "Value", plant);
                    items.AddAttribute(2, "ChildContent", (RenderFragment)(item => item.AddContent(0, plant.Description)));
                    items.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Shows either a single No active run line or the run number with two tables: run details
        /// on the left, and turnout, bin weight, bin count and start date on the right.
        /// </summary>
        private void BuildRunSummary(RenderTreeBuilder builder)
        {
            RunState runState = PlantState.CurrentRunState;

            // With no current run, only the message is rendered and the method returns, so the
            // code below can assume runState is not null.
            if (runState == null)
            {
                builder.OpenComponent<MudText>(0);
                builder.AddComponentParameter(1, "Align", Align.Center);
                builder.AddComponentParameter(2, "Style", "width:100%");
                builder.AddAttribute(3, "ChildContent", (RenderFragment)(text => text.AddContent(0, Strings.NoActiveRun)));
                builder.CloseComponent();
                return;
            }

            builder.OpenComponent<MudText>(4);
            builder.AddComponentParameter(5, "Align", Align.Center);
            builder.AddComponentParameter(6, "Style", "width:100%;font-size: calc(1.2rem + 1vw);");
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(0, Strings.Run);
                text.AddContent(1, " ");
                // Title reads the Run label, a space and the run ID, for example Run 42.
                text.AddContent(2, runState.Run.ID);
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudStack>(8);
            builder.AddComponentParameter(9, "Class", "d-flex flex-wrap");
            builder.AddComponentParameter(10, "Row", true);
            builder.AddAttribute(11, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<MudSimpleTable>(0);
                stack.AddComponentParameter(1, "Elevation", 0);
                stack.AddAttribute(2, "ChildContent", (RenderFragment)(table =>
                {
                    AddTableRow(table, Strings.Grower, text => text.AddContent(0, runState.Run.GrowerName));
                    AddTableRow(table, Strings.Field, text => text.AddContent(0, runState.Run.FieldName));
                    AddTableRow(table, Strings.Variety, text => text.AddContent(0, runState.Run.VarietyDescription));
                    AddTableRow(table, Strings.Type, text => text.AddContent(0, runState.Run.PreferredRunProductTypeDescription));
                    AddTableRow(table, Strings.Handler, text => text.AddContent(0, runState.Run.DefaultHandlerName));
                }));
                stack.CloseComponent();

                stack.OpenComponent<MudSimpleTable>(3);
                stack.AddComponentParameter(4, "Elevation", 0);
                stack.AddComponentParameter(5, "Bordered", true);
                stack.AddAttribute(6, "ChildContent", (RenderFragment)(table =>
                {
                    // The turnout row is built by hand instead of with AddTableRow, because its
                    // value cell needs the turnout-color class and a style element placed between
                    // the two cells.
                    table.OpenElement(0, "tr");
                    table.AddAttribute(1, CssScope);
                    AddHeaderCell(table, Strings.TurnoutPercentage);
                    // Style element with sequences 20 to 24, which sit between the header cell's
                    // 10 to 15 and the value cell's 30 to 34, so the three do not collide inside
                    // this row.
                    table.OpenElement(20, "style");
                    table.AddAttribute(21, CssScope);
                    table.AddMarkupContent(22, "\n.turnout-color {\ncolor: ");
                    table.AddContent(23, EnumExtensionMethods.GetEnumDescription(runState.TurnoutColor));
                    table.AddMarkupContent(24, ";\n}\n");
                    table.CloseElement();
                    // Turnout is rounded to one decimal, for example 37.46 shows as 37.5. A
                    // missing percentage passes null and the cell stays empty, while the class
                    // still colours any content with the run's TurnoutColor.
                    AddValueCell(table, text => text.AddContent(0, runState.CurrentTurnoutPercentage.HasValue ? (object)Math.Round(runState.CurrentTurnoutPercentage.Value, 1) : null), "turnout-color");
                    table.CloseElement();

                    AddTableRow(table, Strings.BinWeight, text =>
                    {
                        // The weight is converted to the default unit and shown without decimals,
                        // and the suffix names the unit. A null conversion result leaves only
                        // the suffix.
                        text.AddContent(0, UnitConversion.ConvertWeightFromLbs(runState.TotalBinWeightLbs, Globals.DefaultWeightUnit)?.ToString("N0"));
                        text.AddContent(1, $" {UnitConversion.WeightUnitLabel(Globals.DefaultWeightUnit)}");
                    });
                    // Counts the current run's output inventories; the null check makes the cell
                    // empty when there is no current run at that moment.
                    AddTableRow(table, Strings.BinCount, text => text.AddContent(0, PlantState.CurrentRunState?.OutputInventories.Count()));
                    // Start date comes from the plant's precleaner load, not from the run; either
                    // null step leaves the cell empty.
                    AddTableRow(table, Strings.StartDate, text => text.AddContent(0, PlantState.PrecleanerLoad?.PrecleanerStartDTS?.DateTime));
                }));
                stack.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// One two-column row: label cell then value cell. The fixed sequence numbers are reused
        /// for every row because each row is its own tr element.
        /// </summary>
        private static void AddTableRow(RenderTreeBuilder builder, string header, RenderFragment value)
        {
            builder.OpenElement(0, "tr");
            builder.AddAttribute(1, CssScope);
            AddHeaderCell(builder, header);
            AddValueCell(builder, value, null);
            builder.CloseElement();
        }

        /// <summary>
        /// Label cell with the table_header class, the label text and a divider under it; uses
        /// sequences 10 to 15 so it can share a row with AddValueCell's 30 to 34.
        /// </summary>
        private static void AddHeaderCell(RenderTreeBuilder builder, string header)
        {
            builder.OpenElement(10, "td");
            builder.AddAttribute(11, "class", "table_header");
            builder.AddAttribute(12, CssScope);
            builder.OpenComponent<MudText>(13);
            builder.AddAttribute(14, "ChildContent", (RenderFragment)(text => text.AddContent(0, header)));
            builder.CloseComponent();
            builder.OpenComponent<MudDivider>(15);
            builder.CloseComponent();
            builder.CloseElement();
        }

        /// <summary>
        /// Value cell that renders the supplied fragment inside a MudText. A non-null textClass
        /// becomes the text's Class, which is how the turnout row picks up its colour.
        /// </summary>
        private static void AddValueCell(RenderTreeBuilder builder, RenderFragment value, string textClass)
        {
            builder.OpenElement(30, "td");
            builder.AddAttribute(31, CssScope);
            builder.OpenComponent<MudText>(32);
            // The Class parameter is added only when a class is given, so ordinary rows pass null
            // and get no class.
            if (textClass != null)
            {
                builder.AddComponentParameter(33, "Class", textClass);
            }

            builder.AddAttribute(34, "ChildContent", value);
            builder.CloseComponent();
            builder.CloseElement();
        }

        /// <summary>
        /// One horizontal stack item per tank, each holding its SVG and description and opening the
        /// tank dialog on click.
        /// </summary>
        private void BuildTankWidgets(RenderTreeBuilder builder)
        {
            foreach (TankStateForWidget tank in TankStates)
            {
                // Index is the highest position whose ID equals this tank's, so with unique IDs it
                // is simply the tank's position: 0, 1, 2 and so on.
                int index = TankStates.Select((a, i) => a.ID == tank.ID ? i : -1).Max();
                // Each tank after the first is moved left by 41px times its index, so the drawings
                // overlap neighbours. For example index 2 gives "transform: translate(-82px);" and
                // index 3 gives -123px. The first tank's ID gets an empty style.
                string style = tank.ID == TankStates.FirstOrDefault().ID ? "" : "transform: translate(" + (-41 * index).ToString() + "px);";

                builder.OpenComponent<MudStack>(0);
                builder.AddComponentParameter(1, "Class", "flex-shrink-0");
                builder.AddComponentParameter(2, "style", style);
                builder.AddAttribute(3, "ChildContent", (RenderFragment)(content => BuildTankWidget(content, tank)));
                // On click the TankState is looked up again by ID in PlantState, so the dialog
                // gets the current source state rather than the widget copy captured for drawing.
                builder.AddAttribute(4, "onclick", EventCallback.Factory.Create(this, () => OnTankClicked(PlantState.TankStates.First(x => x.ID == tank.ID))));
                builder.CloseComponent();
            }
        }

        /// <summary>
        /// One tank drawing: an svg holding the shared definitions and a layer group with the tank
        /// and precleaner, followed by the tank description under it. The three CloseElement calls
        /// close the layer group, the svg and the outer div in that order.
        /// </summary>
        private static void BuildTankWidget(RenderTreeBuilder builder, TankStateForWidget tank)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, CssScope);
            builder.OpenElement(2, "svg");
            builder.AddAttribute(3, "width", "44.75mm");
            builder.AddAttribute(4, "height", "82.5mm");
            // The viewBox is 89.5 by 165 units for a 44.75mm by 82.5mm size, so one millimetre
            // holds 2 user units in both directions.
            builder.AddAttribute(5, "viewBox", "0 0 89.500007 165");
            builder.AddAttribute(6, "version", "1.1");
            builder.AddAttribute(7, "id", "svg1");
            builder.AddAttribute(8, "xmlns", "http://www.w3.org/2000/svg");
            builder.AddAttribute(9, "xmlns:svg", "http://www.w3.org/2000/svg");
            builder.AddAttribute(10, CssScope);
            // The definitions are inserted into each SVG so the pattern brushes and shape
            // rectangles resolve inside every drawing.
            builder.AddMarkupContent(11, SvgDefinitions);

            builder.OpenElement(12, "g");
            builder.AddAttribute(13, "id", "layer5");
            builder.AddAttribute(14, CssScope);

            // Order matters because later SVG content paints over earlier content: the precleaner
            // is drawn after the tank and so appears on top of it.
            BuildTank(builder, tank);
            BuildPrecleaner(builder, tank);

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenComponent<MudText>(15);
            builder.AddComponentParameter(16, "Align", Align.Center);
            builder.AddComponentParameter(17, "Typo", Typo.h6);
            builder.AddAttribute(18, "ChildContent", (RenderFragment)(text => text.AddContent(0, tank.Description)));
            builder.CloseComponent();
        }

        /// <summary>
        /// Draws the tank body, product fill, door overlays, outlines, the status text and both
        /// caution markers in paint order. Sequences are in steps of ten, from 100 to 320, which
        /// leaves room for the helpers' offsets of up to seven.
        /// </summary>
        private static void BuildTank(RenderTreeBuilder builder, TankStateForWidget tank)
        {
            builder.OpenElement(100, "g");
            builder.AddAttribute(101, "id", "Tank");
            builder.AddAttribute(102, "transform", "translate(-2.8866465,44.975981)");
            builder.AddAttribute(103, CssScope);
            // Grey body shape drawn first so that the product fills and outlines sit on top of it.
            builder.AddMarkupContent(104,
                "<path style=\"fill:#c4c4c4;fill-opacity:1;stroke:none;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"M 14.434257,-14.969787 2.8867522,5.0268062 V 105.02666 l 17.3205078,15 43.301167,-0.003 17.320509,-15.00001 11.547006,-24.999996 V -14.97598 Z\" id=\"path93\" b-1e0cz452tz></path>\n");

            // Main product area coloured from TankProductFill1. It uses the same translate as the
            // top loading fill, so the two move in step.
            AddFillPath(builder, 110, "TankProductFill1",
                "display:inline;fill:" + tank.TankProductFill1 + ";fill-opacity:1;stroke:none;stroke-width:0.576228;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;paint-order:normal",
                "m 3.0367928,45.001904 77.7921422,-0.0027 v 60.000006 l -77.7942016,0.002 z",
                "translate(9.5833333e-7,-24.97519)");

            builder.AddMarkupContent(120,
                "\n<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.5;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"m 2.8866464,80.024021 77.9422896,3e-6\" id=\"path99\" b-1e0cz452tz></path>\n");

            AddFillPath(builder, 130, "TankProductFill2",
                "display:inline;fill:" + tank.TankProductFill2 + ";stroke-width:0.53866;stroke-linecap:round",
                "m 2.8867524,75.026809 77.9421836,-0.0028 v 5.000001 l -25.980763,20.00001 v 5 l -25.980763,-10e-6 1.05e-4,-4.99735 L 2.8867524,80.026782 Z",
                null);

            builder.AddMarkupContent(140,
                "\n<path style=\"display:inline;fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;paint-order:normal\" d=\"M 57.734924,105.02402 H 28.86741\" id=\"path9\" b-1e0cz452tz></path>\n");

            // Bottom Closed label, fixed black. Both bottom labels sit at the same transform and
            // only one is meant to be visible at a time.
            AddDoorText(builder, 150, "text2", tank.BottomClosedTextVisibility, BottomDoorTextTransform, DoorTextStyle("rect2", "#000000"),
                "<tspan x=\"112.79693\" y=\"587.21606\" id=\"tspan3\" b-1e0cz452tz>Closed</tspan>");

            // OpenGroup leaves the group open so the unloading fill and bottom Open label go
            // inside it and share its visibility; the CloseElement further down ends the group.
            OpenGroup(builder, 160, "TankUnloading", tank.TankUnloadingVisibility, null, "display:inline");
            AddFillPath(builder, 170, "TankUnloadingFill",
                "display:inline;fill:" + tank.TankUnloadingFill + ";fill-opacity:1;stroke:none;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;paint-order:normal",
                "m 2.8875771,105.02252 17.3209059,15.0027 43.299841,-0.004 17.320509,-15.00001 H 54.84807 v -5 H 28.867307 l 1.03e-4,5.0028 z",
                null);
            AddDoorText(builder, 180, "BottomOpenText", tank.BottomOpenTextVisibility, BottomDoorTextTransform, DoorTextStyle("rect5", tank.BottomOpenTextForeground),
                "<tspan x=\"119.90629\" y=\"587.21606\" id=\"tspan4\" b-1e0cz452tz>Open</tspan>");
            // Closes the TankUnloading group opened by OpenGroup.
            builder.CloseElement();

            builder.AddMarkupContent(190,
                "\n<path style=\"display:inline;fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"M 2.8867522,80.026772 28.867513,100.02666 v 5\" id=\"path96\" b-1e0cz452tz></path>\n" +
                "<path style=\"display:inline;fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"m 54.848173,105.02402 v -5 L 80.828936,80.024024\" id=\"path97\" b-1e0cz452tz></path>\n" +
                "<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"m 2.8867522,20.026802 77.9421838,-0.0028\" id=\"path94\" b-1e0cz452tz></path>\n" +
                "<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;paint-order:normal\" d=\"M 80.828936,5.0240208 V 105.02402\" id=\"path5\" b-1e0cz452tz></path>\n" +
                "<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;paint-order:normal\" d=\"M 80.828936,105.02402 92.375942,80.024024\" id=\"path6\" b-1e0cz452tz></path>\n" +
                "<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;paint-order:normal\" d=\"M 92.375942,-14.97598 V 80.024024\" id=\"path7\" b-1e0cz452tz></path>\n" +
                "<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;paint-order:normal\" d=\"M 2.8866464,105.02491 V 5.0240192\" id=\"path8\" b-1e0cz452tz></path>\n" +
                "<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;paint-order:normal\" d=\"M 2.8848793,105.03053 20.207553,120.02761\" id=\"path13\" b-1e0cz452tz></path>\n" +
                "<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;paint-order:normal\" d=\"M 80.828936,105.02402 63.508427,120.02403\" id=\"path14\" b-1e0cz452tz></path>\n" +
                "<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;paint-order:normal\" d=\"m 20.208586,120.02658 43.299841,-0.003\" id=\"path15\" b-1e0cz452tz></path>\n" +
                "<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"M 28.86741,10.024021 H 54.848173\" id=\"path120\" b-1e0cz452tz></path>\n");

            AddDoorText(builder, 200, "text3", tank.TopClosedTextVisibility, TopDoorTextTransform, DoorTextStyle("rect3", "#000000"),
                "<tspan x=\"112.79693\" y=\"587.21606\" id=\"tspan8\" b-1e0cz452tz>Closed</tspan>");

            // The top loading overlay group, whose visibility comes from Top; it holds both
            // loading fills, their side lines and the top Open label.
            OpenGroup(builder, 210, "TankLoading", tank.TankLoadingVisibility, null, "display:inline");
            AddFillPath(builder, 220, "TankLoadingFill1",
                "display:inline;fill:" + tank.TankLoadingFill1 + ";stroke-width:0.414164;stroke-linecap:round",
                "M 14.433652,5.0240208 V 2.0240207 H 69.28193 V 5.0240208 L 54.848173,10.024021 v 11 H 28.867409 l 1e-6,-11 z",
                null);
            builder.AddMarkupContent(230,
                "\n<path style=\"display:inline;fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"m 28.86741,10.024021 1.04e-4,10.00278\" id=\"path77\" b-1e0cz452tz></path>\n" +
                "<path style=\"display:inline;fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"m 54.848173,10.024021 v 10\" id=\"path78\" b-1e0cz452tz></path>\n");
            AddFillPath(builder, 240, "TankLoadingFill2",
                "fill:" + tank.TankLoadingFill2 + ";fill-opacity:1;stroke:none;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;paint-order:normal",
                "M 14.43426,10.00249 2.8872307,30.001104 80.828935,29.999211 92.375941,9.9992101 Z",
                "translate(9.5833333e-7,-24.97519)");
            AddDoorText(builder, 250, "TopOpenText", tank.TopOpenTextVisibility, TopDoorTextTransform, DoorTextStyle("rect4", tank.TopOpenTextForeground),
                "<tspan x=\"119.90629\" y=\"587.21606\" id=\"tspan9\" b-1e0cz452tz>Open</tspan>");
            // Closes the TankLoading group opened by OpenGroup.
            builder.CloseElement();

            builder.AddMarkupContent(260,
                "\n<path style=\"display:inline;fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.5;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;paint-order:normal\" d=\"M 2.8872133,5.0299282 14.434406,-14.971539\" id=\"path1\" b-1e0cz452tz></path>\n" +
                "<path style=\"display:inline;fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;paint-order:normal\" d=\"M 80.828936,5.0240208 92.375942,-14.97598\" id=\"path3\" b-1e0cz452tz></path>\n" +
                "<path style=\"display:inline;fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;paint-order:normal\" d=\"m 14.434257,-14.969785 77.941685,-0.0062\" id=\"path4\" b-1e0cz452tz></path>\n" +
                "<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"m 2.8866465,5.0240189 11.5599775,0.0019 14.420786,4.9981071\" id=\"path118\" b-1e0cz452tz></path>\n" +
                "<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"M 80.828936,5.0240208 H 69.28193 L 54.848173,10.024021\" id=\"path119\" b-1e0cz452tz></path>\n" +
                "<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"M 2.8866465,105.02402 H 28.867409\" id=\"path121\" b-1e0cz452tz></path>\n" +
                "<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"M 54.848173,105.02402 H 80.828936\" id=\"path122\" b-1e0cz452tz></path>\n");

            // The status text goes in an XHTML paragraph inside a foreignObject so that
            // white-space:pre and a CSS colour from TankTextForeground apply to TankText.
            builder.OpenElement(270, "foreignObject");
            builder.AddAttribute(271, "x", "64.674805");
            builder.AddAttribute(272, "y", "275.44914");
            builder.AddAttribute(273, "width", "170");
            builder.AddAttribute(274, "height", "200");
            builder.AddAttribute(275, "transform", "matrix(0.26458333,0,0,0.26458333,2.8866465,-30.159305)");
            builder.AddAttribute(276, CssScope);
            builder.OpenElement(277, "p");
            builder.AddAttribute(278, "xmlns", "http://www.w3.org/1999/xhtml");
            // The colour value is spliced straight into the style string, so TankTextForeground
            // must be a plain CSS colour such as black or white.
            builder.AddAttribute(279, "style", "font-style:normal;font-variant:normal;font-weight:normal;font-stretch:normal;font-size:32px;font-family:Arial;-inkscape-font-specification:Arial;text-align:center;white-space:pre;shape-inside:url(#rect7);display:inline;color:" + tank.TankTextForeground + ";fill-opacity:1;stroke-width:1.88976;");
            builder.AddAttribute(280, CssScope);
            builder.AddContent(281, tank.TankText);
            builder.CloseElement();
            builder.CloseElement();

            // Warning triangle for the top door, shown through TopCautionVisibility; the bottom
            // one reuses the same shapes with a different translate.
            OpenGroup(builder, 290, "TopCaution", tank.TopCautionVisibility, "translate(-66.801043,-0.70367983)", "display:inline");
            builder.AddMarkupContent(300,
                "<path style=\"fill:#f9ff06;fill-opacity:1;stroke:#ff1717;stroke-width:0.499999;stroke-opacity:1\" d=\"M 75.05175,10.024279 80.828935,0.02402104 86.602437,10.024019 Z\" id=\"path10\" b-1e0cz452tz></path>\n" +
                "<path d=\"m 293.20052,200.85017 -1.0026,-14.16406 v -5.92448 h 4.0651 v 5.92448 l -0.94792,14.16406 z m -0.85677,6.63542 v -3.73698 h 3.77344 v 3.73698 z\" id=\"text10\" style=\"font-size:37.3333px;font-family:Arial;-inkscape-font-specification:Arial;text-align:center;text-anchor:middle;white-space:pre;stroke-width:1.88976\" transform=\"matrix(0.26458333,0,0,0.26458333,2.9868126,-45.538221)\" aria-label=\"!\" b-1e0cz452tz></path>");
            builder.CloseElement();

            // The bottom caution group passes no style, unlike the others, so it carries no
            // display:inline.
            OpenGroup(builder, 310, "BottomCaution", tank.BottomCautionVisibility, "translate(-39.264474,97.420629)", null);
            builder.AddMarkupContent(320,
                "<path style=\"fill:#f9ff06;fill-opacity:1;stroke:#ff1717;stroke-width:0.499999;stroke-opacity:1\" d=\"M 75.05175,10.024279 80.828935,0.02402104 86.602437,10.024019 Z\" id=\"path11\" b-1e0cz452tz></path>\n" +
                "<path d=\"m 293.20052,200.85017 -1.0026,-14.16406 v -5.92448 h 4.0651 v 5.92448 l -0.94792,14.16406 z m -0.85677,6.63542 v -3.73698 h 3.77344 v 3.73698 z\" id=\"path12\" style=\"font-size:37.3333px;font-family:Arial;-inkscape-font-specification:Arial;text-align:center;text-anchor:middle;white-space:pre;stroke-width:1.88976\" aria-label=\"!\" transform=\"matrix(0.26458333,0,0,0.26458333,2.9868126,-45.538221)\" b-1e0cz452tz></path>");
            builder.CloseElement();

            // Closes the Tank group opened at the start of this method.
            builder.CloseElement();
        }

        /// <summary>
        /// Draws the precleaner belt, flow fill, arrow and continuation over the tank, using
        /// sequences from 400 to 560 so they stay clear of BuildTank's range. The whole group's
        /// opacity comes from PrecleanerOpacity, so a None flow or an inactive tank hides all of it
        /// at once.
        /// </summary>
        private static void BuildPrecleaner(RenderTreeBuilder builder, TankStateForWidget tank)
        {
            builder.OpenElement(400, "g");
            builder.AddAttribute(401, "id", "Precleaner");
            // The integer is written as "0" or "1" into the style, giving full transparency or
            // full opacity.
            builder.AddAttribute(402, "style", "display:inline; opacity:" + tank.PrecleanerOpacity.ToString());
            builder.AddAttribute(403, CssScope);
            builder.AddMarkupContent(404,
                "<path style=\"display:inline;fill:#c4c4c4;fill-opacity:1;stroke:none;stroke-width:0.543532;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"M 49.652125,10 0,9.9999951 v 4.9999999 l 49.652125,6e-6 z\" id=\"path31\" b-1e0cz452tz></path>\n");

            // Continuation base group, shown only when IsFutureTopDoorOpen; its fill shares the
            // flow colour through SetPrecleanerProductColor.
            OpenGroup(builder, 410, "PrecleanerContinuationBase", tank.PrecleanerContinuationBaseVisibility, PrecleanerTransform, "display:inline");
            builder.AddMarkupContent(420,
                "<path style=\"display:inline;fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"M 40.414415,-29.97598 H 51.961421\" id=\"path108\" transform=\"translate(-14.433034,40.318556)\" b-1e0cz452tz></path>\n");
            AddFillPath(builder, 430, "PrecleanerContinuationBaseFill",
                "display:inline;fill:" + tank.PrecleanerContinuationBaseFill + ";fill-opacity:1;stroke:none;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal",
                "m 40.17422,-4.657425 h 6.014421 L 40.415138,5.3425754 H 34.641635 L 40.415138,-4.657425",
                null);
            builder.AddMarkupContent(440,
                "\n<path style=\"display:inline;fill:#c4c4c4;fill-opacity:1;stroke:none;stroke-width:0.543532;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"m 38.683087,5.3425754 h -1.1547 v 5.0000006 h 1.1547 z\" id=\"path124\" b-1e0cz452tz></path>");
            builder.CloseElement();

            // Belt fill coloured by PrecleanerFlowFill; it sits outside the toggled groups, so
            // only the group opacity hides it.
            AddFillPath(builder, 450, "PrecleanerFlowFill",
                "display:inline;fill:" + tank.PrecleanerFlowFill + ";fill-opacity:1;stroke:none;stroke-width:0.537085;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;paint-order:normal",
                "M 5.7735029,0 0,10 H 49.074775 L 54.848278,0 Z",
                null);

            builder.AddMarkupContent(460,
                "\n<path style=\"display:inline;fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"M 0,10 H 49.074775\" id=\"path20\" b-1e0cz452tz></path>\n");

            // Arrow group toggled with the top door: Update shows it only when the top door is
            // open on an active tank.
            OpenGroup(builder, 470, "PrecleanerArrow", tank.PrecleanerArrowVisibility, PrecleanerTransform, "display:inline");
            AddFillPath(builder, 480, "PrecleanerArrowFill1",
                "display:inline;fill:" + tank.PrecleanerArrowFill1 + ";fill-opacity:1;stroke:none;stroke-width:0.28857;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;stroke-opacity:1;paint-order:normal",
                "M 37.528387,21.342576 H 25.981381 V 0.34257518 h 11.547006 z",
                null);
            builder.AddMarkupContent(490,
                "\n<path style=\"display:inline;fill:#c4c4c4;fill-opacity:1;stroke:none;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"M 37.528387,5.3425754 43.30189,-4.657425 V 5.3425754 l -2.886752,5.0000006 v 5 l -2.886751,5 z\" id=\"path29\" b-1e0cz452tz></path>\n" +
                "<path style=\"display:inline;fill:#c4c4c4;fill-opacity:1;stroke:none;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"m 23.094629,15.342576 -2.886752,5 h 5.773503 v -5.000001 z\" id=\"path88\" b-1e0cz452tz></path>\n" +
                "<path style=\"display:inline;fill:#c4c4c4;fill-opacity:1;stroke:none;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"m 42.66134,15.342576 h 3.527301 l -2.886751,5 h -5.773503 l 2.886751,-5\" id=\"path87\" b-1e0cz452tz></path>\n");
            AddFillPath(builder, 500, "PrecleanerArrowFill2",
                "display:inline;fill:" + tank.PrecleanerArrowFill2 + ";fill-opacity:1;stroke:none;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal",
                "m 28.868237,20.345358 -8.66036,-0.0028 11.547007,10.000018 11.547005,-10 z",
                null);
            builder.AddMarkupContent(510,
                "\n<path style=\"display:inline;fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"m 25.981381,10.342576 v 10\" id=\"path23\" b-1e0cz452tz></path>\n" +
                "<path style=\"display:inline;fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"M 43.30189,-4.657425 V 5.3425754 l -2.886752,5.0000006 v 5\" id=\"path24\" b-1e0cz452tz></path>\n" +
                "<path style=\"display:inline;fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"M 37.528387,5.3425754 43.30189,-4.657425\" id=\"path27\" b-1e0cz452tz></path>\n" +
                "<path style=\"display:inline;fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"M 37.528387,5.3425754 V 20.342576\" id=\"path25\" b-1e0cz452tz></path>\n" +
                "<path style=\"display:inline;fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"m 43.30189,20.342576 2.886751,-5 h -5.773503 l -2.886751,5\" id=\"path85\" b-1e0cz452tz></path>\n" +
                "<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"m 20.207877,20.342576 2.886752,-5 h 2.886752\" id=\"path86\" b-1e0cz452tz></path>\n" +
                "<path style=\"display:inline;fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.5;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"m 20.207878,20.342576 11.547006,10 11.547006,-10 h -5.773503\" id=\"path105\" b-1e0cz452tz></path>\n" +
                "<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"m 25.981433,20.343958 -5.773555,-0.0014\" id=\"path106\" b-1e0cz452tz></path>\n" +
                "<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"M 25.981381,5.3425754 V 10.342576\" id=\"path107\" b-1e0cz452tz></path>");
            builder.CloseElement();

            builder.AddMarkupContent(520,
                "\n<path style=\"display:inline;fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.5;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"M 5.7735029,0 H 54.848278\" id=\"path21\" b-1e0cz452tz></path>\n" +
                "<path style=\"display:inline;fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"M 0,15.000001 H 37.527769\" id=\"path22\" b-1e0cz452tz></path>\n");

            // Continuation group shown together with the base above, both driven by
            // IsFutureTopDoorOpen.
            OpenGroup(builder, 530, "PrecleanerContinuation", tank.PrecleanerContinuationVisibility, PrecleanerTransform, "display:inline");
            builder.AddMarkupContent(540,
                "<path style=\"display:inline;fill:#c4c4c4;fill-opacity:1;stroke:none;stroke-width:0.543532;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"m 77.942907,5.3425754 h -39.83717 v 5.0000006 h 39.83717 z\" id=\"path104\" b-1e0cz452tz></path>\n");
            AddFillPath(builder, 550, "PrecleanerContinuationFill",
                "display:inline;fill:" + tank.PrecleanerContinuationFill + ";fill-opacity:1;stroke:none;stroke-width:0.537085;stroke-linecap:round;stroke-linejoin:miter;stroke-dasharray:none;paint-order:normal",
                "M 77.942907,5.3425754 83.71641,-4.657425 H 40.415138 l -5.618611,9.7317188 23.011471,0.1432817 z",
                null);
            builder.AddMarkupContent(560,
                "\n<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:square;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"M 77.942907,10.342576 H 37.528387\" id=\"path100\" b-1e0cz452tz></path>\n" +
                "<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.5;stroke-linecap:square;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"M 40.415137,-4.657425 H 83.71641\" id=\"path101\" b-1e0cz452tz></path>\n" +
                "<path style=\"fill:none;fill-opacity:1;stroke:#000000;stroke-width:0.499999;stroke-linecap:round;stroke-linejoin:round;stroke-dasharray:none;stroke-opacity:1;paint-order:normal\" d=\"m 37.528387,5.3425754 h 40.41452\" id=\"path102\" b-1e0cz452tz></path>");
            builder.CloseElement();

            // Closes the Precleaner group opened at the start of this method.
            builder.CloseElement();
        }

        /// <summary>
        /// Style for a door label: it points shape-inside at the given rect id from SvgDefinitions
        /// and sets the text fill to the given colour.
        /// </summary>
        private static string DoorTextStyle(string shapeRect, string fill)
        {
            return "font-style:normal;font-variant:normal;font-weight:normal;font-stretch:normal;font-size:21.3333px;font-family:Arial;-inkscape-font-specification:Arial;text-align:center;white-space:pre;shape-inside:url(#" + shapeRect + ");display:inline;fill:" + fill + ";fill-opacity:1;stroke-width:1.88976";
        }

        /// <summary>
        /// Writes one path element with id, style, data and transform, using six sequence numbers
        /// from the given base, so callers space their bases at least six apart. The transform may
        /// be null for paths that do not need one.
        /// </summary>
        private static void AddFillPath(RenderTreeBuilder builder, int sequence, string id, string style, string pathData, string transform)
        {
            builder.OpenElement(sequence, "path");
            builder.AddAttribute(sequence + 1, "id", id);
            builder.AddAttribute(sequence + 2, "style", style);
            builder.AddAttribute(sequence + 3, "d", pathData);
            builder.AddAttribute(sequence + 4, "transform", transform);
            builder.AddAttribute(sequence + 5, CssScope);
            builder.CloseElement();
        }

        /// <summary>
        /// Writes one text element from the given tspan markup, using eight sequence numbers from
        /// the base. The visibility string decides whether this label shows.
        /// </summary>
        private static void AddDoorText(RenderTreeBuilder builder, int sequence, string id, string visibility, string transform, string style, string span)
        {
            builder.OpenElement(sequence, "text");
            builder.AddAttribute(sequence + 1, "xml:space", "preserve");
            builder.AddAttribute(sequence + 2, "visibility", visibility);
            builder.AddAttribute(sequence + 3, "transform", transform);
            builder.AddAttribute(sequence + 4, "id", id);
            builder.AddAttribute(sequence + 5, "style", style);
            builder.AddAttribute(sequence + 6, CssScope);
            builder.AddMarkupContent(sequence + 7, span);
            builder.CloseElement();
        }

        /// <summary>
        /// Opens a group with id, visibility, transform and style but does not close it; the caller
        /// adds the children and must call CloseElement. A null transform or style leaves that
        /// attribute off.
        /// </summary>
        private static void OpenGroup(RenderTreeBuilder builder, int sequence, string id, string visibility, string transform, string style)
        {
            builder.OpenElement(sequence, "g");
            builder.AddAttribute(sequence + 1, "id", id);
            builder.AddAttribute(sequence + 2, "visibility", visibility);
            builder.AddAttribute(sequence + 3, "transform", transform);
            builder.AddAttribute(sequence + 4, "style", style);
            builder.AddAttribute(sequence + 5, CssScope);
        }

        /// <summary>
        /// Builds the tank table: a header row of eight labels, then one body row per tank with its
        /// description and product fields in the same column order.
        /// </summary>
        private void BuildTankTable(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "thead");
            builder.AddAttribute(1, CssScope);
            builder.OpenElement(2, "tr");
            builder.AddAttribute(3, CssScope);
            AddColumnHeader(builder, Strings.Tank);
            AddColumnHeader(builder, Strings.Grower);
            AddColumnHeader(builder, Strings.Field);
            AddColumnHeader(builder, Strings.Variety);
            AddColumnHeader(builder, Strings.Loads);
            AddColumnHeader(builder, Strings.Handler);
            AddColumnHeader(builder, Strings.ProductType);
            AddColumnHeader(builder, Strings.FarmingType);
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(4, "tbody");
            builder.AddAttribute(5, CssScope);
            // Enumerating the deferred TankStates here builds a fresh set of widget objects; tanks
            // without a product show empty cells apart from the description.
            foreach (TankStateForWidget tank in TankStates)
            {
                builder.OpenElement(6, "tr");
                builder.AddAttribute(7, CssScope);
                AddCell(builder, tank.Description);
                AddCell(builder, tank.GrowerName);
                AddCell(builder, tank.FieldName);
                AddCell(builder, tank.VarietyDescription);
                AddCell(builder, tank.LoadIDDescription);
                AddCell(builder, tank.HandlerName);
                AddCell(builder, tank.PreferredRunProductTypeDescription);
                AddCell(builder, tank.FarmingTypeDescription);
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        /// <summary>
        /// Bold header cell; the fixed sequences are fine because each call creates a separate th
        /// element.
        /// </summary>
        private static void AddColumnHeader(RenderTreeBuilder builder, string text)
        {
            builder.OpenElement(10, "th");
            builder.AddAttribute(11, "style", "font-weight: bold;");
            builder.AddAttribute(12, CssScope);
            builder.AddContent(13, text);
            builder.CloseElement();
        }

        /// <summary>
        /// Plain body cell; a null text leaves the cell empty.
        /// </summary>
        private static void AddCell(RenderTreeBuilder builder, string text)
        {
            builder.OpenElement(20, "td");
            builder.AddAttribute(21, CssScope);
            builder.AddContent(22, text);
            builder.CloseElement();
        }

        /// <summary>
        /// Builds the banner text from PlantState: one entry per inactive top or bottom door, in
        /// tank order, then a single sensor entry if any tank reports its TC system inactive. With
        /// entries for tank A's top door and tank B's bottom door, the result is the disabled
        /// prefix, a space, "A &lt;top door&gt;. B &lt;bottom door&gt;." and a trailing space. With
        /// no entries, or no PlantState, it returns an empty string.
        /// </summary>
        private string GetTankControlInactiveReason()
        {
            List<string> reasons = new List<string>();
            string reason = string.Empty;

            if (PlantState != null)
            {
                foreach (TankState ts in PlantState.TankStates)
                {
                    if (ts.IsTopDoorInactive)
                    {
                        reasons.Add(ts.Description + " " + Strings.TopDoor + ".");
                    }

                    if (ts.IsBottomDoorInactive)
                    {
                        reasons.Add(ts.Description + " " + Strings.BottomDoor + ".");
                    }
                }

                // The sensor entry is added once, no matter how many tanks are flagged.
                if (PlantState.TankStates.Any(x => x.IsTCSystemInactive))
                {
                    reasons.Add(Strings.PotentialSensorIssue);
                }

                if (reasons.Any())
                {
                    // Entries are joined with single spaces; each door entry already ends with a
                    // period.
                    reason = Strings.TankControlDisabledDueTo + " " + string.Join(" ", reasons) + " ";
                }
            }

            return reason;
        }

        /// <summary>
        /// First load of the page: sets the title, loads active plants, selects the first one and
        /// then loads that plant's state and subscriptions.
        /// </summary>
        protected override async Task LoadData()
        {
            SetPageTitle(Strings.PlantStatus);
            // Only plants with RetiredStatus.Active are offered in the selector.
            Plants = await ApiProvider.Get<IPlantModule>(null).Load(null, RetiredStatus.Active);
            // FirstOrDefault makes the first active plant the default selection.
            SelectedPlant = Plants.FirstOrDefault();

            await LoadPlantData();
        }

        /// <summary>
        /// Switches the page to SelectedPlant. It drops the old subscriptions, loads the plant's
        /// state and rebuilds TankStates, then waits for the hub connection before joining the
        /// refresh and partial refresh groups. It runs on first load and on every plant change.
        /// </summary>
        private async Task LoadPlantData()
        {
            // CleanUp disposes the old groups and removes the connection handler, so the += below
            // never leaves a duplicate subscription.
            CleanUp();
            _groups.Clear();

            PlantState = await ApiProvider.Get<IPlantManagementModule>(null).LoadPlantState(SelectedPlant.ID);
            // A null PlantState leaves TankStates null, and BuildRenderTree then renders nothing.
            TankStates = PlantState?.TankStates.Select(x => new TankStateForWidget(x));

            // Subscribing before the wait matters: the loop only ends once this handler has
            // changed ConnectionState to Connected.
            Realtime.OnConnectionStateChanged += Public_OnConnectionStateChanged;
            // Waits in 100 ms steps until the hub reports Connected, because groups are joined
            // only on a connected hub.
            while (ConnectionState != HubConnectionState.Connected)
            {
                await Task.Delay(100);
            }

            // Both handlers are dispatched through InvokeAsync so that PlantState and TankStates
            // change on the component's renderer context.
            _groups.Add(await JoinGroup<RealtimeInfo>(GroupNames.PlantManagement.Refresh(SelectedPlant.ID), async p => await InvokeAsync(async () => await RefreshHandler(p))));
            _groups.Add(await JoinGroup<PartialPlantState>(GroupNames.PlantManagement.PartialRefresh(SelectedPlant.ID), async p => await InvokeAsync(async () => await PartialRefreshHandler(p))));
        }

        /// <summary>
        /// Mirrors the hub state into ConnectionState. On any state other than Connected it sets
        /// the loaded state's SynchronizationCount to -1, so the next refresh message after
        /// reconnecting is not ignored.
        /// </summary>
        private void Public_OnConnectionStateChanged(object? sender, HubConnectionStateChangedEventArgs e)
        {
            ConnectionState = e.State;

            if (e.State != HubConnectionState.Connected && PlantState != null)
            {
                // With -1, any full refresh with a count of 0 or more reloads the state, and a
                // partial refresh with a count of 1 or more is more than one step ahead and also
                // forces a reload.
                PlantState.SynchronizationCount = -1;
            }
        }

        /// <summary>
        /// Handles a full refresh notice. The message only carries a count: if it is newer, the
        /// whole plant state is loaded again, TankStates is rebuilt and a render is requested. Any
        /// exception is written to the console and the page keeps its previous state.
        /// </summary>
        public async Task RefreshHandler(RealtimeInfo data)
        {
            try
            {
                // Only a strictly newer count reloads. For example, loaded 5 and message 5 is
                // ignored, while message 6 reloads.
                if (data.SynchronizationCount > PlantState.SynchronizationCount)
                {
                    PlantState = await ApiProvider.Get<IPlantManagementModule>(null).LoadPlantState(SelectedPlant.ID);

                    // TankStates is rebuilt from the new PlantState, so the widgets and table
                    // follow the reloaded tank states.
                    TankStates = PlantState?.TankStates.Select(x => new TankStateForWidget(x));

                    // Render request after both fields have been replaced, so the page never shows
                    // a new PlantState next to old tank widgets.
                    await InvokeAsync(() =>
                    {
                        StateHasChanged();
                    });
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Handles a partial state message. Counts below the loaded one are ignored. The same count
        /// or the next one is applied as a patch, and a gap larger than one means updates were
        /// missed, so the full state is loaded instead. Exceptions are written to the console.
        /// </summary>
        public async Task PartialRefreshHandler(PartialPlantState partialState)
        {
            try
            {
                // With loaded count 5: message 4 is ignored, 5 and 6 are patched, and 7 or more
                // reloads the full state.
                if (partialState.SynchronizationCount >= PlantState.SynchronizationCount)
                {
                    // A gap of more than one means at least one partial update was missed, so
                    // patching would be based on an incomplete state.
                    if (partialState.SynchronizationCount - PlantState.SynchronizationCount > 1)
                    {
                        PlantState = await ApiProvider.Get<IPlantManagementModule>(null).LoadPlantState(SelectedPlant.ID);
                        TankStates = PlantState?.TankStates.Select(x => new TankStateForWidget(x));

                        await InvokeAsync(() =>
                        {
                            StateHasChanged();
                        });
                    }
                    else
                    {
                        // The type is named in full because inside this class PlantState refers to
                        // the property, not to the model type with the static patch method.
                        PlantState = ZENLARIX.Models.Read.Plants.PlantState.ApplyPartialStatePatch(PlantState, partialState);
                        TankStates = PlantState?.TankStates.Select(x => new TankStateForWidget(x));

                        await InvokeAsync(() =>
                        {
                            StateHasChanged();
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Disposes every joined group and removes the connection-state handler. A failure in one
        /// Dispose is swallowed so that the remaining groups are still disposed; the list itself is
        /// cleared by the caller.
        /// </summary>
        protected override void CleanUp()
        {
            foreach (var group in _groups)
            {
                try
                {
                    group.Dispose();
                }
                catch (Exception ex)
                { }
            }

            // Removing the handler here pairs with the += in LoadPlantData; -= on a handler that
            // is not subscribed does nothing, so the first load is fine.
            Realtime.OnConnectionStateChanged -= Public_OnConnectionStateChanged;
        }

        /// <summary>
        /// Selector callback: reloads state and subscriptions for the plant that ValueChanged has
        /// just stored in SelectedPlant.
        /// </summary>
        private async Task PlantSelected()
        {
            await LoadPlantData();
        }

        /// <summary>
        /// Opens TankInfoDialog for the given tank, titled with its ID, for example "Tank: 3", with
        /// a close button.
        /// </summary>
        public void OnTankClicked(TankState tankState)
        {
            DialogParameters<TankInfoDialog> dialogParameters = new DialogParameters<TankInfoDialog>();
            // The typed parameter set passes the TankState to the dialog's Tank parameter through
            // a property expression rather than a string name.
            dialogParameters.Add(x => x.Tank, tankState);
            DialogOptions options = new DialogOptions { CloseButton = true };
            DialogService.Show<TankInfoDialog>($"Tank: {tankState.ID}", dialogParameters, options);
        }

        public override bool CanRefresh => true;
    }
}
