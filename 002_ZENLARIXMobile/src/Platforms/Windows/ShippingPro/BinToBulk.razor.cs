/*
 * Runs a barcode-scanning page that loads a bulk shipment from its tag, attaches scanned bins of
 * inventory to it, and then submits a bin-to-bulk process. Scans arrive through the BarcodeScanner
 * event, which sends every scan to LoadBulk until a bulk loads and every scan after that to
 * LoadBin, while ScannerHold keeps scans from overlapping. LoadBulk checks the bulk, fetches the
 * process design, areas and available inventory together, and builds Model. LoadBin copies product
 * fields from the first bin into Model, requires every later bin to match them, keeps the weight
 * totals current and narrows the contract choices. BuildRenderTree and its helpers draw the page
 * from this state, and SubmitClicked copies the user's selections into Model and sends it.
 */
namespace ZENLARIX.Mobile.Platforms.Windows.ShippingPro
{
    using ZENLARIX.Api;
    using ZENLARIX.Mobile.Components;
    using ZENLARIX.Mobile.DataAccess;
    using ZENLARIX.Models;
    using ZENLARIX.Models.Read.Areas;
    using ZENLARIX.Models.Read.Bulk;
    using ZENLARIX.Models.Read.Growers;
    using ZENLARIX.Models.Read.InventoryProcess;
    using ZENLARIX.Models.Write.InventoryProcess;
    using InventoryProcessDesign = ZENLARIX.Models.Read.InventoryProcess.InventoryProcessDesign;
    using ZENLARIX.Utilities;
    using BriteLor.Properties;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using MudBlazor;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// The page fills its state in stages: nothing is loaded at first, then Bulk, Areas and Model
    /// after a valid bulk scan, then AddedInventory and the totals as bins are scanned.
    /// </summary>
    [Route("/ShippingPro/BinToBulk")]
    public class BinToBulk : StandardComponent
    {
        /// <summary>
        /// Zero means no bulk has loaded yet. BarcodeScanner_BarcodeScanned uses this to route a
        /// scan to LoadBulk or LoadBin. It is set only after every check in LoadBulk passes, and it
        /// is never reset.
        /// </summary>
        private int _bulkID;
        private int _cropYear;
        /// <summary>
        /// Bins that the server reported as available for this bulk's crop year, handler and site.
        /// LoadBin accepts a scanned bin only if it appears here.
        /// </summary>
        private IEnumerable<InventoryForBinToBulk> _availableInventory;
        /// <summary>
        /// True while a scan is being handled. Scans that arrive during that time are dropped, not
        /// queued. LoadBulk and LoadBin clear it in their finally blocks.
        /// </summary>
        private bool ScannerHold;

        public BinToBulkProcess Model { get; set; }

        public Bulk Bulk { get; set; }

        public IEnumerable<Area> Areas { get; set; }

        public TrailerOptionType? SelectedTrailerOption { get; set; }

        public Area SelectedArea { get; set; }

        /// <summary>
        /// Bins attached to the bulk, in scan order. The first entry decides the product fields in
        /// Model that every later bin must match.
        /// </summary>
        public ObservableCollection<InventoryForBinToBulk> AddedInventory { get; set; } = new ObservableCollection<InventoryForBinToBulk>();

        /// <summary>
        /// Every contract for the crop year and the first bin's grower. FilterContracts narrows it
        /// to FilteredContracts.
        /// </summary>
        private List<Contract> _matchingContracts { get; set; }

        public Contract SelectedContract { get; set; }

        /// <summary>
        /// Contracts offered in the contract dropdown. It starts empty, so the dropdown has no
        /// entries until the first bin loads.
        /// </summary>
        public List<Contract> FilteredContracts { get; set; } = new List<Contract>();

        public ObservableCollection<string> ScanLog { get; set; }

        /// <summary>
        /// Gross, Tare and Net are sums in pounds over AddedInventory. They are converted to the
        /// display unit only when rendered.
        /// </summary>
        public decimal Gross { get; set; }

        public decimal Tare { get; set; }

        public decimal Net { get; set; }

        public int NumbOfAddedInventory { get; set; }

        /// <summary>
        /// Starts true so the scan prompt covers the page on entry. LoadBulk sets it to false once
        /// a bulk loads.
        /// </summary>
        public bool OverlayVisible { get; set; } = true;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Scan prompt
            builder.OpenComponent<MudOverlay>(0);
            // Clicking the dark backdrop calls ScanDialogDismissed, which leaves the page. The
            // user can back out before any bulk has been scanned.
            builder.AddAttribute(1, "DarkBackground", true);
            builder.AddAttribute(2, "AutoClose", true);
            builder.AddAttribute(3, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ScanDialogDismissed));
            builder.AddAttribute(4, "Visible", OverlayVisible);
            // Keeps the flag in step when MudOverlay closes itself through AutoClose.
            builder.AddAttribute(5, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => OverlayVisible = value));
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(overlay =>
            {
                overlay.OpenComponent<MudPaper>(0);
                overlay.AddAttribute(1, "Class", "pa-5 ma-2");
                overlay.AddAttribute(2, "ChildContent", (RenderFragment)(paper => RenderText(paper, 0, Strings.ScanBulkTag)));
                overlay.CloseComponent();
            }));
            builder.CloseComponent();

            // Details and attached inventory
            builder.OpenComponent<MudGrid>(7);
            builder.AddAttribute(8, "ChildContent", (RenderFragment)(grid =>
            {
                grid.OpenComponent<MudItem>(0);
                grid.AddAttribute(1, "xs", 12);
                grid.AddAttribute(2, "sm", 4);
                grid.AddAttribute(3, "ChildContent", (RenderFragment)RenderDetails);
                grid.CloseComponent();

                grid.OpenComponent<MudItem>(4);
                grid.AddAttribute(5, "xs", 12);
                grid.AddAttribute(6, "sm", 8);
                grid.AddAttribute(7, "ChildContent", (RenderFragment)RenderAttachedInventory);
                grid.CloseComponent();
            }));
            builder.CloseComponent();

            // Footer buttons
            builder.OpenElement(9, "div");
            // The button bar is pinned to the bottom of the viewport, so it stays visible however
            // long the inventory table grows.
            builder.AddAttribute(10, "style", "position: fixed; bottom: 0; left: 0; right: 0;");
            builder.OpenComponent<MudDivider>(11);
            builder.CloseComponent();
            builder.OpenComponent<MudPaper>(12);
            builder.AddAttribute(13, "Style", "padding: 0px 5px 5px 10px;");
            builder.AddAttribute(14, "ChildContent", (RenderFragment)(paper =>
            {
                paper.OpenComponent<MudStack>(0);
                paper.AddAttribute(1, "Row", true);
                paper.AddAttribute(2, "Justify", (Justify?)Justify.FlexEnd);
                paper.AddAttribute(3, "ChildContent", (RenderFragment)(stack =>
                {
                    RenderButton(stack, 0, Color.Primary, SubmitClicked, Strings.Submit);
                    RenderButton(stack, 1, Color.Error, CancelClicked, Strings.Cancel);
                }));
                paper.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();

            // Font sizes use calc with vw units, so row and header text grows with the window
            // width.
            builder.AddMarkupContent(15, "<style>\n    .table_header {\n        padding-right: 1em;\n        width: 13vw;\n        white-space: nowrap;\n    }\n\n    tr {\n        font-size: calc(1rem + 0.4vw);\n    }\n\n    .header_text {\n        font-size: calc(1rem + 1.5vw);\n    }\n</style>");
        }

        /// <summary>
        /// Draws each section only when its data exists. Both Bulk and Model are set by a
        /// successful LoadBulk, so before the first scan this renders nothing.
        /// </summary>
        private void RenderDetails(RenderTreeBuilder builder)
        {
            if (Bulk != null)
            {
                RenderSectionTitle(builder, 0, Strings.TruckingInformation);
                builder.OpenComponent<MudDivider>(1);
                builder.CloseComponent();
                builder.OpenElement(2, "table");
                builder.OpenElement(3, "tbody");
                RenderRow(builder, 4, Strings.Bulk, Bulk.ID.ToString());
                RenderRow(builder, 5, Strings.Type, Bulk.IsLiveBulkShipmentDescription);
                RenderRow(builder, 6, Strings.Truck, Bulk.TruckDescription);
                RenderRow(builder, 7, Strings.FrontTrailer, Bulk.FrontTrailerDescription);
                RenderRow(builder, 8, Strings.RearTrailer, Bulk.RearTrailerDescription);
                // The trailer, area and contract rows pass render fragments in place of text. This
                // makes the value cell hold an editable dropdown that writes straight back to the
                // matching Selected property.
                RenderRow(builder, 9, Strings.Trailer, (RenderFragment)RenderTrailerSelect);
                RenderRow(builder, 10, Strings.Area, (RenderFragment)RenderAreaSelect);
                builder.CloseElement();
                builder.CloseElement();
            }

            if (Model != null)
            {
                RenderSectionTitle(builder, 11, Strings.ProductInformation);
                builder.OpenComponent<MudDivider>(12);
                builder.CloseComponent();
                builder.OpenElement(13, "table");
                builder.OpenElement(14, "tbody");
                // The Run row holds only a header cell and no value cell.
                builder.OpenElement(15, "tr");
                RenderHeaderCell(builder, 16, Strings.Run);
                builder.CloseElement();
                RenderRow(builder, 17, Strings.Grower, Model.GrowerName);
                RenderRow(builder, 18, Strings.Field, Model.FieldName);
                RenderRow(builder, 19, Strings.Variety, Model.VarietyDescription);
                RenderRow(builder, 20, Strings.ProductType, Model.ProductTypeDescription);
                RenderRow(builder, 21, Strings.FarmingType, Model.FarmingTypeDescription);
                RenderRow(builder, 22, Strings.Handler, Model.HandlerName);
                // Weights arrive in pounds and are shown in Globals.DefaultWeightUnit with the
                // unit label appended.
                RenderRow(builder, 23, Strings.BinCount, NumbOfAddedInventory.ToString());
                var unit = UnitConversion.WeightUnitLabel(Globals.DefaultWeightUnit);
                RenderRow(builder, 24, Strings.Gross, FormatWeight(Gross) + $" {unit}.");
                RenderRow(builder, 25, Strings.Tare, FormatWeight(Tare) + $" {unit}.");
                RenderRow(builder, 26, Strings.Net, FormatWeight(Net) + $" {unit}.");
                RenderRow(builder, 27, Strings.Contract, (RenderFragment)RenderContractSelect);
                builder.CloseElement();
                builder.CloseElement();
            }
        }

        private void RenderTrailerSelect(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudSelect<TrailerOptionType?>>(0);
            builder.AddAttribute(1, "Variant", Variant.Outlined);
            builder.AddAttribute(2, "Margin", Margin.Dense);
            builder.AddAttribute(3, "Value", SelectedTrailerOption);
            builder.AddAttribute(4, "ValueChanged", EventCallback.Factory.Create<TrailerOptionType?>(this, value => SelectedTrailerOption = value));
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(items =>
            {
                // Each enum value is boxed as a nullable so that it matches the
                // MudSelect<TrailerOptionType?> item type. The label is the enum member's name.
                foreach (TrailerOptionType? trailerOption in Enum.GetValues(typeof(TrailerOptionType)))
                {
                    RenderSelectItem(items, 0, trailerOption, trailerOption.ToString());
                }
            }));
            builder.CloseComponent();
        }

        private void RenderAreaSelect(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudSelect<Area>>(0);
            builder.AddAttribute(1, "Variant", Variant.Outlined);
            builder.AddAttribute(2, "Margin", Margin.Dense);
            builder.AddAttribute(3, "Value", SelectedArea);
            builder.AddAttribute(4, "ValueChanged", EventCallback.Factory.Create<Area>(this, value => SelectedArea = value));
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(items =>
            {
                // LoadBulk sets Areas before Bulk, and this fragment is drawn only inside the Bulk
                // branch, so Areas is populated whenever it is enumerated here.
                foreach (var area in Areas)
                {
                    RenderSelectItem(items, 0, area, area.Description);
                }
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Lists FilteredContracts by contract number. The selected value survives only while it is
        /// one of those entries, because FilterContracts clears it otherwise.
        /// </summary>
        private void RenderContractSelect(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudSelect<Contract>>(0);
            builder.AddAttribute(1, "Variant", Variant.Outlined);
            builder.AddAttribute(2, "Margin", Margin.Dense);
            builder.AddAttribute(3, "Value", SelectedContract);
            builder.AddAttribute(4, "ValueChanged", EventCallback.Factory.Create<Contract>(this, value => SelectedContract = value));
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(items =>
            {
                if (FilteredContracts != null)
                {
                    foreach (var contract in FilteredContracts)
                    {
                        RenderSelectItem(items, 0, contract, contract.ContractNumber);
                    }
                }
            }));
            builder.CloseComponent();
        }

        private void RenderAttachedInventory(RenderTreeBuilder builder)
        {
            RenderSectionTitle(builder, 0, Strings.AttachedInventory);
            builder.OpenComponent<MudSimpleTable>(1);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(table =>
            {
                table.OpenElement(0, "thead");
                table.OpenElement(1, "tr");
                table.AddMarkupContent(2, "<th></th>");
                RenderAlignedCell(table, 3, "th", Strings.BinNumber, "left");
                RenderAlignedCell(table, 4, "th", Strings.HandlerBinID, "left");
                RenderAlignedCell(table, 5, "th", Strings.Gross, "right");
                RenderAlignedCell(table, 6, "th", Strings.Tare, "right");
                RenderAlignedCell(table, 7, "th", Strings.Net, "right");
                RenderAlignedCell(table, 8, "th", Strings.Contract, "left");
                RenderAlignedCell(table, 9, "th", Strings.ProductionDate, "right");
                table.CloseElement();
                table.CloseElement();

                table.OpenElement(10, "tbody");
                if (AddedInventory != null)
                {
                    // The rows reuse the same sequence numbers on each pass. Each Remove closure
                    // captures its own bin, because a foreach variable is fresh on every
                    // iteration.
                    foreach (var bin in AddedInventory)
                    {
                        table.OpenElement(11, "tr");
                        table.OpenElement(12, "td");
                        RenderButton(table, 13, Color.Error, () => Remove(bin), Strings.Remove);
                        table.CloseElement();
                        RenderAlignedCell(table, 14, "td", bin.DisplayID, "left");
                        RenderAlignedCell(table, 15, "td", bin.HandlerBinID, "left");
                        RenderAlignedCell(table, 16, "td", FormatWeight(bin.GrossWeightLbs), "right");
                        RenderAlignedCell(table, 17, "td", FormatWeight(bin.TareWeightLbs), "right");
                        RenderAlignedCell(table, 18, "td", FormatWeight(bin.NetWeightLbs), "right");
                        RenderAlignedCell(table, 19, "td", bin.ContractNumber, "left");
                        // The production time uses a 12-hour clock with an AM/PM marker.
                        RenderAlignedCell(table, 20, "td", bin.ProductionDTS.ToString("MM/dd/yyyy hh:mm tt"), "right");
                        table.CloseElement();
                    }
                }
                table.CloseElement();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Every helper below wraps its output in a region. Inside a region, sequence numbers
        /// restart at 0, so a helper can be called from any position without clashing with the
        /// caller's numbering.
        /// </summary>
        private void RenderButton(RenderTreeBuilder builder, int sequence, Color color, Action onClick, string text)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudButton>(0);
            builder.AddAttribute(1, "Variant", Variant.Filled);
            builder.AddAttribute(2, "Color", color);
            builder.AddAttribute(3, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        private static void RenderSelectItem<T>(RenderTreeBuilder builder, int sequence, T value, string text)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudSelectItem<T>>(0);
            builder.AddAttribute(1, "Value", value);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        private static void RenderSectionTitle(RenderTreeBuilder builder, int sequence, string title)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudText>(0);
            builder.AddAttribute(1, "Class", "pa-2");
            builder.AddAttribute(2, "Typo", Typo.h5);
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(content => content.AddContent(0, title)));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        private static void RenderText(RenderTreeBuilder builder, int sequence, string text)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudText>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        private static void RenderHeaderCell(RenderTreeBuilder builder, int sequence, string label)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "td");
            builder.AddAttribute(1, "class", "table_header");
            builder.AddAttribute(2, "style", "text-align: left;");
            RenderText(builder, 3, label);
            builder.CloseElement();
            builder.CloseRegion();
        }

        private static void RenderRow(RenderTreeBuilder builder, int sequence, string label, string value)
        {
            // Wraps plain text in a fragment so that text rows and dropdown rows share one layout.
            RenderRow(builder, sequence, label, (RenderFragment)(cell => RenderText(cell, 0, value)));
        }

        private static void RenderRow(RenderTreeBuilder builder, int sequence, string label, RenderFragment valueContent)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "tr");
            RenderHeaderCell(builder, 1, label);
            builder.OpenElement(2, "td");
            builder.AddContent(3, valueContent);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        private static void RenderAlignedCell(RenderTreeBuilder builder, int sequence, string elementName, string text, string alignment)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, elementName);
            builder.AddAttribute(1, "style", "text-align: " + alignment + ";");
            builder.AddContent(2, text);
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Converts pounds to the configured unit and formats with N0, giving group separators and
        /// no decimals; for example 12345.6 becomes 12,346 under a culture that uses commas. The
        /// null-conditional passes a null through when the conversion yields none, so the cell is
        /// left blank.
        /// </summary>
        private static string FormatWeight(decimal weightLbs)
        {
            return UnitConversion.ConvertWeightFromLbs(weightLbs, Globals.DefaultWeightUnit)?.ToString("N0");
        }

        /// <summary>
        /// Subscribes before the scanner is opened, so the first scan after Open is not missed.
        /// CleanUp removes the same handler.
        /// </summary>
        protected override async Task LoadData()
        {
            this.SetPageTitle(Strings.BinToBulk);
            _cropYear = Globals.CropYear;
            BarcodeScanner.BarcodeScanned += BarcodeScanner_BarcodeScanned;
            await BarcodeScanner.Open();
        }

        public async Task LoadBulk(string barcodeData)
        {
            try
            {
                var bulkID = 0;
                // The tag must pass the bulk pattern, and everything after its first two
                // characters must parse as an int. If the number does not fit in an int, TryParse
                // fails and the tag-format error is shown.
                if (BarcodeRegex.BulkRegex.IsMatch(barcodeData) && int.TryParse(barcodeData.Substring(2), out bulkID))
                {
                    var bulk = await ApiProvider.Get<IBulkModule>().LoadSingle(bulkID);
                    // A bulk from another crop year is reported the same way as one that does not
                    // exist.
                    if (bulk == null || bulk.CropYear != _cropYear)
                    {
                        await ShowErrorMessage(string.Format(Strings.ErrorEntityNotFound, Strings.Bulk));
                        return;
                    }

                    if (bulk.SiteID != Globals.SiteID)
                    {
                        await ShowErrorMessage(Strings.ErrorBulkAtDifferentSite);
                        return;
                    }

                    // Only bulks awaiting inventory or filling can receive bins. Any other status stops the load
                    // before the design, areas and inventory are fetched.
                    if (bulk.Status != BulkStatus.AwaitingInventory && bulk.Status != BulkStatus.CurrentlyFilling)
                    {
                        await ShowErrorMessage(Strings.ErrorBulkNotAvailableForBinToBulk);
                        return;
                    }

                    // The design, areas and inventory requests run at the same time. Task.WhenAll
                    // rethrows the first failure, which lands in one of the catch blocks, and the
                    // page stays waiting for a bulk.
                    Task<InventoryProcessDesign> binToBulkProcessDesignTask = ApiProvider.Get<IInventoryProcessModule>().LoadBinToBulkInventoryProcessDesign();
                    Task<IEnumerable<Area>> areasTask = ApiProvider.Get<IAreaModule>().Load();
                    var filters = new InventoryFilters
                    {
                        CropYear = _cropYear,
                        HandlerID = bulk.HandlerID,
                        SiteID = bulk.SiteID
                    };

                    // The inventory filter uses the bulk's own handler and site, so only bins from
                    // that handler at that site can be attached later.
                    Task<IEnumerable<InventoryForBinToBulk>> availableInventoryTask = ApiProvider.Get<IInventoryProcessModule>().LoadInventoryAvailableForBinToBulk(filters);

                    await Task.WhenAll(binToBulkProcessDesignTask, areasTask, availableInventoryTask);

                    var binToBulkProcessDesign = binToBulkProcessDesignTask.Result;
                    Areas = areasTask.Result.OrderBy(x => x.Description);
                    // Picks the design's default area if one with that ID exists. Otherwise the
                    // area stays unselected, and SubmitClicked refuses until the user picks one.
                    SelectedArea = Areas.SingleOrDefault(x => x.ID == binToBulkProcessDesign.DefaultAreaID);

                    _availableInventory = availableInventoryTask.Result;

                    Model = new BinToBulkProcess
                    {
                        CropYear = _cropYear,
                        BulkID = bulkID,
                        SiteID = bulk.SiteID,
                        InventoryProcessDesignID = binToBulkProcessDesign.ID,
                        AreaID = binToBulkProcessDesign.DefaultAreaID.GetValueOrDefault(),
                        HandlerID = bulk.HandlerID,
                        HandlerInformationID = bulk.HandlerInformationID,
                        HandlerName = bulk.HandlerName,
                        BulkTrailer = bulk.RearTrailerID != null ? (TrailerOptionType?)TrailerOptionType.Back : null
                    };

                    SelectedTrailerOption = this.Model.BulkTrailer;

                    // Setting _bulkID last means any earlier failure leaves the page waiting for a
                    // bulk scan.
                    this._bulkID = bulkID;
                    this.Bulk = bulk;

                    OverlayVisible = false;
                }
                else
                {
                    await ShowErrorMessage(Strings.ErrorBulkTagFormat);
                    return;
                }
            }
            catch (ApiResponseException ex)
            {
                await ShowErrorMessage(ex.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                await ShowErrorMessage();
            }
            finally
            {
                // Releases the hold and re-renders on every path, whether the bulk loaded, failed
                // a check or threw.
                ScannerHold = false;
                StateHasChanged();
            }
        }

        public async Task LoadBin(string barcodeData)
        {
            try
            {
                if (BarcodeRegex.BinRegex.IsMatch(barcodeData))
                {
                    // A bin that passes the pattern can still yield no ID; that case shows the
                    // invalid-bin error.
                    var binID = BinBarcodeDataGenerator.ParseBarcodeData(barcodeData);
                    if (binID != null)
                    {
                        // Only bins loaded with the bulk can be attached. A bin outside that list,
                        // including one from another handler or site, shows the not-available
                        // error.
                        var inventory = _availableInventory.SingleOrDefault(x => x.ID == binID);

                        if (inventory != null)
                        {
                            // Bin Already Added.
                            if (AddedInventory.SingleOrDefault(x => x.ID == binID) != null)
                            {
                                // Adding the same bin twice would count its weight twice in the
                                // totals.
                                await ShowErrorMessage(Strings.ErrorBinAlreadyInShipment);
                                return;
                            }

                            // First Bin to Add.
                            if (!AddedInventory.Any())
                            {
                                // Set Model Bulk Properties
                                this.Model.OriginalRunID = inventory.OriginalRunID;
                                // These product fields become the standard that later bins are
                                // checked against. If every bin is later removed, the next scan
                                // takes this path again and overwrites them.
                                this.Model.GrowerID = inventory.GrowerID;
                                this.Model.GrowerInformationID = inventory.GrowerInformationID;
                                this.Model.GrowerName = inventory.GrowerName;
                                this.Model.FieldID = inventory.FieldID;
                                this.Model.FieldInformationID = inventory.FieldInformationID;
                                this.Model.FieldName = inventory.FieldName;
                                this.Model.StaticVarietyID = inventory.StaticVarietyID;
                                this.Model.VarietyDescription = inventory.VarietyDescription;
                                this.Model.ProductTypeID = inventory.ProductTypeID;
                                this.Model.FarmingTypeID = inventory.FarmingTypeID;
                                this.Model.ContractID = inventory.ContractID;
                                this.Model.PlantID = inventory.OriginRunPlantID;

                                // Update Tared Inventory
                                this.AddedInventory.Add(inventory);
                                // The totals are recomputed from the whole list rather than added
                                // to, so they match the rows after any add or remove.
                                this.Gross = this.AddedInventory.Sum(x => x.GrossWeightLbs);
                                this.Tare = this.AddedInventory.Sum(x => x.TareWeightLbs);
                                this.Net = this.AddedInventory.Sum(x => x.NetWeightLbs);
                                this.NumbOfAddedInventory = this.AddedInventory.Count();

                                // Get Matching Contracts
                                var contractFilters = new ContractFilters
                                {
                                    CropYear = _cropYear,
                                    GrowerID = this.Model.GrowerID
                                };

                                // Contracts are fetched only for the first bin, and only by crop
                                // year and grower. The narrower match on field, variety and the
                                // rest is done locally in FilterContracts.
                                this._matchingContracts = (await ApiProvider.Get<IContractModule>().Load(contractFilters)).ToList();

                                // Preload if possible.
                                this.SelectedContract = _matchingContracts.SingleOrDefault(x => x.ID == inventory.ContractID);

                                // FilterContracts is async void and is not awaited, so its error
                                // message can appear after this method returns.
                                this.FilterContracts();
                            }
                            else
                            {
                                // Check matching
                                if (this.Model.OriginalRunID == inventory.OriginalRunID
                                    && this.Model.GrowerID == inventory.GrowerID
                                    && this.Model.FieldID == inventory.FieldID
                                    && this.Model.StaticVarietyID == inventory.StaticVarietyID
                                    && this.Model.ProductTypeID == inventory.ProductTypeID
                                    && this.Model.FarmingTypeID == inventory.FarmingTypeID
                                    && (this.Model.ContractID == null || this.Model.ContractID == inventory.ContractID)) 
                                {
                                    // Preload if possible.
                                    if (SelectedContract == null && inventory.ContractID != null)
                                    {
                                        // Fills an empty contract choice from the first later bin
                                        // that has a contract, but only when that contract is
                                        // among FilteredContracts; otherwise it stays empty.
                                        this.SelectedContract = FilteredContracts.SingleOrDefault(x => x.ID == inventory.ContractID);
                                    }

                                    // Matches
                                    this.AddedInventory.Add(inventory);
                                    this.Gross = this.AddedInventory.Sum(x => x.GrossWeightLbs);
                                    this.Tare = this.AddedInventory.Sum(x => x.TareWeightLbs);
                                    this.Net = this.AddedInventory.Sum(x => x.NetWeightLbs);
                                    this.NumbOfAddedInventory = this.AddedInventory.Count();
                                }
                                else
                                {
                                    // A mismatched bin is rejected, and the list and totals stay
                                    // as they were.
                                    await ShowErrorMessage(Strings.ErrorMismatchingProduct);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            await ShowErrorMessage(Strings.ErrorBinNotAvaiableForBinToBulk);
                            return;
                        }
                    }
                    else
                    {
                        await ShowErrorMessage(Strings.ErrorInvalidBinID);
                        return;
                    }
                }
                else
                {
                    await ShowErrorMessage(Strings.ErrorBinTagFormat);
                    return;
                }
            }
            catch (ApiResponseException ex)
            {
                await ShowErrorMessage(ex.Message);
                return;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                await ShowErrorMessage();
                return;
            }
            finally
            {
                // Unlike LoadBulk, this does not re-render; BarcodeScanner_BarcodeScanned calls
                // StateHasChanged after it returns.
                ScannerHold = false;
            }
        }

        /// <summary>
        /// Keeps a contract when each of its field, variety, product type and farming type either
        /// equals Model's value or is null, which acts as a wildcard. The handler must always match
        /// exactly.
        /// </summary>
        private async void FilterContracts()
        {
            // Remembers the preloaded contract, so the method can tell whether the filter below
            // threw it out.
            var initialContract = SelectedContract;

            // With no matching contracts loaded, FilteredContracts keeps its previous contents.
            if (_matchingContracts != null)
            {
                FilteredContracts = _matchingContracts.Where(x =>
                    (x.FieldID == Model.FieldID || x.FieldID == null)
                    && (x.StaticVarietyID == Model.StaticVarietyID || x.StaticVarietyID == null)
                    && (x.ProductTypeID == Model.ProductTypeID || x.ProductTypeID == null)
                    && (x.FarmingTypeID == Model.FarmingTypeID || x.FarmingTypeID == null)
                    && x.HandlerID == Model.HandlerID).ToList();
            }

            // A preloaded contract that the filter excludes is cleared, and the error is shown.
            if (!FilteredContracts.Contains(SelectedContract))
                SelectedContract = null;
            // The error shows only when a contract was selected and the filter then cleared it.
            // For example, the first bin's contract is preloaded, but its field differs from the
            // bin's field, so the contract is dropped and the user is warned. When nothing was
            // selected, the initial and current values are both null and no message appears.
            if (initialContract != SelectedContract && !FilteredContracts.Contains(SelectedContract))
            {
                await ShowErrorMessage(Strings.ErrorSelectedContractMismatch);
            }
        }

        private async void CancelClicked()
        {
            var dialogResult = await DialogService.ShowMessageBox(Strings.Cancel, Strings.AreYouSureYouWantToCancel, Strings.Yes, Strings.No);

            // The comparison is against true because the message box returns a nullable result; a
            // dismissed dialog counts as no.
            if (dialogResult == true)
            {
                NavigationService.NavigateBack();
            }
        }

        /// <summary>
        /// Only the list and the totals are updated. Model's product fields stay as the first bin
        /// set them until the list is empty and another bin is scanned.
        /// </summary>
        private void Remove(InventoryForBinToBulk bin)
        {
            AddedInventory.Remove(bin);
            Gross = AddedInventory.Sum(x => x.GrossWeightLbs);
            Tare = AddedInventory.Sum(x => x.TareWeightLbs);
            Net = AddedInventory.Sum(x => x.NetWeightLbs);
            NumbOfAddedInventory = AddedInventory.Count();
        }

        private async void SubmitClicked()
        {
            // Exceptions from the validation, the submit call or the dialogs go to
            // ExecuteWithErrorHandlingAsync.
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                // Validate
                if (this.SelectedArea == null)
                {
                    // The area is the only selection checked here. The contract and trailer may be
                    // empty and are sent as null.
                    await ShowErrorMessage(Strings.ErrorNoAreaSelected, Strings.Error);
                    return;
                }

                // Update Model
                Model.InventoryIDs = this.AddedInventory.Select(x => x.ID);
                // The user's dropdown choices replace the values that LoadBulk and LoadBin set on
                // Model.
                Model.ContractID = this.SelectedContract?.ID;
                Model.BulkTrailer = this.SelectedTrailerOption;
                Model.AreaID = this.SelectedArea.ID;

                // Submit
                await ApiProvider.Get<IInventoryProcessModule>().CreateBinToBulkProcess(Model);

                // The page navigates back only after the process is created and the user closes
                // the success box. A failed create skips both.
                await DialogService.ShowMessageBox(Strings.Success, Strings.SuccessfullyCreatedBulkBin, "OK");

                NavigationService.NavigateBack();
            });
        }

        /// <summary>
        /// The scanner may raise this event off the render thread. InvokeAsync runs the work on the
        /// component's dispatcher, so state changes and rendering happen there.
        /// </summary>
        public void BarcodeScanner_BarcodeScanned(object sender, string data)
        {
            InvokeAsync(async () =>
            {
                // The hold is checked and set inside the dispatched callback, so a second scan
                // that arrives while one is still being handled is ignored.
                if (!ScannerHold)
                {
                    ScannerHold = true;

                    // Until a bulk loads, every scan is treated as a bulk tag; after that, every
                    // scan is treated as a bin tag.
                    if (_bulkID != 0)
                    {
                        await LoadBin(data);
                    }
                    else
                    {
                        await LoadBulk(data);
                    }

                    StateHasChanged();
                }
            });
        }

        /// <summary>
        /// Reached by clicking outside the scan prompt; leaving is the only way to dismiss it.
        /// </summary>
        private void ScanDialogDismissed()
        {
            NavigationService.NavigateBack();
        }

        /// <summary>
        /// Removes the handler that LoadData added, so the scanner stops calling into this page
        /// after it is gone.
        /// </summary>
        protected override void CleanUp()
        {
            BarcodeScanner.BarcodeScanned -= BarcodeScanner_BarcodeScanned;
        }

        /// <summary>
        /// Returning false blocks plain back navigation; the page leaves only through Cancel, a
        /// successful Submit, or dismissing the scan prompt.
        /// </summary>
        public override bool CanNavigateBack => false;
    }
}
