/*
 * Lets a user check, by barcode scan, that every bin attached to an outbound shipment is present
 * before the shipment is recorded as loaded. LoadData subscribes to the scanner. Each scan passes
 * through BarcodeScanner_BarcodeScanned, which sends it to LoadShipment while Shipment is null and
 * to LoadBin after that; the ScannerHold flag drops any scan that arrives while an earlier one is
 * still being handled. LoadShipment fills InventoryForValidation and hides the scan prompt, and
 * LoadBin ticks off entries and adds up the counts and weights that BuildRenderTree shows in the
 * table and footer. SubmitClicked saves a load timestamp for the bins only when all of them are
 * verified, and CleanUp removes the scanner handler.
 */
using System.Collections.ObjectModel;
using ZENLARIX.Mobile.Components;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Utilities;
using BriteLor;
using BriteLor.Properties;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Color = MudBlazor.Color;

namespace ZENLARIX.Mobile.Platforms.Windows.ShippingPro;

[Route("/ShippingPro/VerifyShipment")]
public class VerifyShipment : StandardComponent
{
    /// <summary>
    /// Set when a scan starts being handled and cleared at the end of LoadShipment or LoadBin.
    /// While it is set, further scans are dropped, not queued.
    /// </summary>
    private bool ScannerHold;

    /// <summary>
    /// Filled from the scanned shipment barcode in LoadShipment, and it keeps that value even when
    /// the shipment is then refused.
    /// </summary>
    public int? ShipmentID { get; set; }

    public string? Title { get; set; }

    /// <summary>
    /// Starts true, so the page opens behind the scan-shipment prompt; LoadShipment hides it once a
    /// loadable shipment is found.
    /// </summary>
    public bool OverlayVisible { get; set; } = true;

    /// <summary>
    /// Null until a shipment that exists and has no LoadedDTS is loaded. Whether it is null decides
    /// if a scan is read as a shipment or as a bin.
    /// </summary>
    public Models.Read.OutboundShipping.OutboundShipment? Shipment { get; set; }

    /// <summary>
    /// Set to an empty collection in LoadData and filled in LoadShipment; each entry pairs one bin
    /// with its verified flag.
    /// </summary>
    public ObservableCollection<VerifiedInventory>? InventoryForValidation { get; set; }

    /// <summary>
    /// Shown in the footer as verified / total; the total is the number of inventory records
    /// returned for the shipment.
    /// </summary>
    public int NumberOfBinsToVerify { get; set; }
    public int NumberOfBinsVerified { get; set; }

    /// <summary>
    /// Running sums, in pounds, of the net and gross weights of the verified bins; they are
    /// converted to the display unit only when rendered.
    /// </summary>
    public decimal? ProductWeight { get; set; } = 0;
    public decimal? LoadWeight { get; set; } = 0;

    /// <summary>
    /// Wraps one inventory record of the shipment. IsVerified starts false and is set by LoadBin
    /// when that bin is scanned.
    /// </summary>
    public class VerifiedInventory
    {
        public bool IsVerified;
        public Models.Read.Inventories.Inventory? Inventory { get; set; }
    }

    /// <summary>
    /// Builds the page by hand: a title, an overlay asking for the shipment scan, a table with a
    /// check or cancel icon for each bin, and a fixed footer with weights, the verified count and
    /// Submit/Cancel buttons. Sequence numbers are fixed per source position, so every row in the
    /// loop reuses 47 to 77.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        const string headerStyleLeft = "font-weight: bold; text-align: left;";
        const string cellStyleLeft = "text-align: left;";

        builder.OpenElement(0, "h3");
        builder.AddAttribute(1, "style", "text-align: center;");
        builder.AddContent(2, Title);
        builder.CloseElement();

        builder.OpenComponent<MudOverlay>(3);
        builder.AddComponentParameter(4, "DarkBackground", true);
        builder.AddComponentParameter(5, "AutoClose", true);
        // With AutoClose on, clicking the overlay before a shipment is scanned runs
        // ScanDialogDismissed and leaves the page.
        builder.AddComponentParameter(6, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ScanDialogDismissed));
        builder.AddComponentParameter(7, "Visible", OverlayVisible);
        // Keeps OverlayVisible in step when the overlay closes itself.
        builder.AddComponentParameter(8, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { OverlayVisible = value; }));
        builder.AddAttribute(9, "ChildContent", (RenderFragment)(overlay =>
        {
            overlay.OpenComponent<MudPaper>(10);
            overlay.AddComponentParameter(11, "Class", "pa-5 ma-2");
            overlay.AddAttribute(12, "ChildContent", (RenderFragment)(paper =>
            {
                paper.OpenComponent<MudText>(13);
                paper.AddAttribute(14, "ChildContent", (RenderFragment)(text => text.AddContent(15, Strings.ScanShipment)));
                paper.CloseComponent();
            }));
            overlay.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudSimpleTable>(16);
        builder.AddComponentParameter(17, "Class", "pb-15");
        builder.AddAttribute(18, "ChildContent", (RenderFragment)(table =>
        {
            table.OpenElement(19, "thead");
            table.OpenElement(20, "tr");
            // Empty header cell above the status icon column.
            table.AddMarkupContent(21, "<th></th>");
            // Each AddCell call uses three sequence numbers (sequence, +1, +2), so the
            // starting numbers are spaced four apart and never overlap.
            AddCell(table, 22, headerStyleLeft, Strings.BinID);
            AddCell(table, 26, headerStyleLeft, Strings.StackLocation);
            AddCell(table, 30, headerStyleLeft, Strings.Grower);
            AddCell(table, 34, headerStyleLeft, Strings.Field);
            AddCell(table, 38, headerStyleLeft, Strings.Variety);
            // Its style begins with font-weight, so AddCell renders it as a th, like the other
            // headers.
            AddCell(table, 42, "font-weight: bold; text-align: right;", Strings.NetWeight);
            table.CloseElement();
            table.CloseElement();

            table.OpenElement(46, "tbody");
            if (InventoryForValidation != null)
            {
                foreach (var item in InventoryForValidation)
                {
                    table.OpenElement(47, "tr");

                    table.OpenElement(48, "td");
                    table.OpenComponent<MudIcon>(49);
                    // The two branches use separate sequence numbers, so each icon/colour pair has
                    // its own position in the render tree.
                    if (item.IsVerified)
                    {
                        table.AddComponentParameter(50, "Icon", Icons.Material.Filled.Check);
                        table.AddComponentParameter(51, "Color", Color.Primary);
                    }
                    else
                    {
                        table.AddComponentParameter(52, "Icon", Icons.Material.Filled.Cancel);
                        table.AddComponentParameter(53, "Color", Color.Error);
                    }
                    table.CloseComponent();
                    table.CloseElement();

                    // Entries are created only in LoadShipment, with Inventory set from the loaded
                    // list.
                    AddCell(table, 54, cellStyleLeft, item.Inventory!.DisplayID);
                    AddCell(table, 58, cellStyleLeft, item.Inventory.CurrentInventoryLocation?.Description);
                    AddCell(table, 62, cellStyleLeft, item.Inventory.GrowerName);
                    AddCell(table, 66, cellStyleLeft, item.Inventory.FieldName);
                    AddCell(table, 70, cellStyleLeft, item.Inventory.VarietyDescription);
                    // The stored weight is in pounds. It is converted to Globals.DefaultWeightUnit
                    // and formatted N0, which groups digits and rounds to a whole number, so with
                    // pounds as the unit 12345.6 shows as 12,346 in a comma-grouping culture.
                    AddCell(table, 74, "text-align: right;", UnitConversion.ConvertWeightFromLbs(item.Inventory.NetWeightLbs, Globals.DefaultWeightUnit)?.ToString("N0"));

                    table.CloseElement();
                }
            }
            table.CloseElement();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudPaper>(80);
        builder.AddComponentParameter(81, "Style", "position: fixed; bottom: 0; left: 0; right: 0;");
        builder.AddAttribute(82, "ChildContent", (RenderFragment)(footer =>
        {
            footer.OpenComponent<MudDivider>(83);
            footer.CloseComponent();

            footer.OpenElement(84, "div");
            footer.AddAttribute(85, "style", "display: flex; justify-content: space-between; margin: 5px;");

            footer.OpenElement(86, "div");
            footer.AddAttribute(87, "style", "display: flex;");
            footer.OpenElement(88, "div");
            footer.AddAttribute(89, "style", "padding-left: 5px;");
            footer.OpenElement(90, "p");
            footer.AddContent(91, Strings.ProductWeight);
            footer.AddContent(92, ": ");
            // The totals are kept in pounds and converted only here, the same way as the row
            // weights.
            footer.AddContent(93, UnitConversion.ConvertWeightFromLbs(ProductWeight, Globals.DefaultWeightUnit)?.ToString("N0"));
            footer.CloseElement();
            footer.OpenElement(94, "p");
            footer.AddContent(95, Strings.LoadWeight);
            footer.AddContent(96, ": ");
            footer.AddContent(97, UnitConversion.ConvertWeightFromLbs(LoadWeight, Globals.DefaultWeightUnit)?.ToString("N0"));
            footer.CloseElement();
            footer.CloseElement();
            footer.CloseElement();

            footer.OpenElement(98, "div");
            footer.OpenElement(99, "p");
            footer.AddContent(100, Strings.VerifiedBins);
            footer.AddContent(101, ": ");
            // Shows, for example, 3 / 5 after three of five bins are scanned.
            footer.AddContent(102, NumberOfBinsVerified);
            footer.AddContent(103, " / ");
            footer.AddContent(104, NumberOfBinsToVerify);
            footer.CloseElement();
            footer.CloseElement();

            footer.OpenElement(105, "div");
            footer.AddAttribute(106, "style", "display: flex;");

            footer.OpenComponent<MudButton>(107);
            footer.AddComponentParameter(108, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SubmitClicked));
            footer.AddComponentParameter(109, "Variant", Variant.Filled);
            footer.AddComponentParameter(110, "Color", Color.Primary);
            footer.AddAttribute(111, "ChildContent", (RenderFragment)(button => button.AddContent(112, Strings.Submit)));
            footer.CloseComponent();

            footer.OpenComponent<MudButton>(113);
            footer.AddComponentParameter(114, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CancelClicked));
            footer.AddComponentParameter(115, "Style", "margin-left: 10px");
            footer.AddComponentParameter(116, "Variant", Variant.Filled);
            footer.AddComponentParameter(117, "Color", Color.Error);
            footer.AddAttribute(118, "ChildContent", (RenderFragment)(button => button.AddContent(119, Strings.Cancel)));
            footer.CloseComponent();

            footer.CloseElement();
            footer.CloseElement();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Writes one cell using sequence, sequence+1 and sequence+2. A style that starts with
    /// font-weight gives a th, and any other style gives a td.
    /// </summary>
    private static void AddCell(RenderTreeBuilder builder, int sequence, string style, string? content)
    {
        builder.OpenElement(sequence, builder == null ? "td" : (style.StartsWith("font-weight") ? "th" : "td"));
        builder.AddAttribute(sequence + 1, "style", style);
        builder.AddContent(sequence + 2, content);
        builder.CloseElement();
    }

    /// <summary>
    /// Subscribes the scan handler before opening the scanner and prepares the empty list that
    /// LoadShipment adds to.
    /// </summary>
    protected override async Task LoadData()
    {
        SetPageTitle(Strings.VerifyShipment);
        BarcodeScanner.BarcodeScanned += BarcodeScanner_BarcodeScanned;
        await BarcodeScanner.Open();

        InventoryForValidation = [];

        // At this point ShipmentID has not come from a scan, so the title is formatted from
        // whatever value it holds now.
        Title = string.Format(Strings.VerifyShipmentID, ShipmentID);
    }

    /// <summary>
    /// Handles a scan while no shipment is loaded. It validates the barcode, fetches the shipment
    /// and its bins, and either shows an error or fills the verification list.
    /// </summary>
    public async Task LoadShipment(string barcodeData)
    {
        await ExecuteWithErrorHandlingAsync(async () =>
        {
            if (BarcodeRegex.OutboundShipmentRegex.IsMatch(barcodeData))
            {
                // Skips the first two characters and parses the rest. A non-numeric rest, or one
                // beyond int.MaxValue, fails and shows the invalid-ID error.
                if (int.TryParse(barcodeData[2..], out var shipmentId))
                {
                    ShipmentID = shipmentId;
                }
                else
                {
                    await ShowErrorMessage(Strings.ErrorInvalidShipmentID);
                    return;
                }
            }
            else
            {
                await ShowErrorMessage(Strings.ErrorScannedShipmentDoesNotExist);
                return;
            }

            IEnumerable<Models.Read.Inventories.Inventory>? inventoryAttachedToOutboundShipment = null;

            // Both the shipment and its attached inventory are fetched for Globals.CropYear before
            // either is checked.
            Shipment = await ApiProvider.Get<Api.IOutboundShippingModule>().LoadOutboundShipment(ShipmentID.Value, Globals.CropYear);

            inventoryAttachedToOutboundShipment = await ApiProvider.Get<Api.IOutboundShippingModule>().LoadInventoryAttachedToOutboundShipment(ShipmentID.Value, Globals.CropYear);

            if (Shipment == null)
            {
                await ShowErrorMessage(Strings.ErrorScannedShipmentDoesNotExist);
            }
            else if (Shipment.LoadedDTS.HasValue)
            {
                await ShowErrorMessage(Strings.ErrorShipmentAlreadyLoaded);
                Shipment = null;
            }
            else
            {
                OverlayVisible = false;

                if (inventoryAttachedToOutboundShipment != null)
                {
                    // Shipment stays non-null from here on, so later scans go to LoadBin and this
                    // list is filled only once.
                    NumberOfBinsToVerify = inventoryAttachedToOutboundShipment.Count();
                    foreach (var inventory in inventoryAttachedToOutboundShipment)
                    {
                        InventoryForValidation!.Add(new VerifiedInventory() { Inventory = inventory });
                    }
                }
            }
            StateHasChanged();
        });
        // Released once the wrapper returns, so the next scan is accepted whether the lookup
        // succeeded or showed an error.
        ScannerHold = false;
    }

    /// <summary>
    /// Handles a scan once a shipment is loaded. It checks the bin-tag format, parses the bin ID
    /// and ticks off the matching entry, with separate errors for a bad format, an unparseable ID
    /// and a bin that is not on this shipment.
    /// </summary>
    public async Task LoadBin(string barcodeData)
    {
        if (BarcodeRegex.BinRegex.IsMatch(barcodeData))
        {
            var binID = BinBarcodeDataGenerator.ParseBarcodeData(barcodeData);
            if (binID != null)
            {
                if (Shipment != null)
                {
                    // SingleOrDefault returns null when no entry has the ID and throws if two
                    // entries share it.
                    var matchedInventory = InventoryForValidation!.SingleOrDefault(x => x.Inventory!.ID == binID);
                    if (matchedInventory != null)
                    {
                        // A repeat scan of a verified bin changes nothing, so counts and weights
                        // are not added twice. With bins of 1,000 and 1,200 lbs net, ProductWeight
                        // is 2,200 after both scans and stays 2,200 if either is scanned again.
                        if (!matchedInventory.IsVerified)
                        {
                            matchedInventory.IsVerified = true;
                            NumberOfBinsVerified++;
                            ProductWeight = ProductWeight + matchedInventory.Inventory!.NetWeightLbs;
                            LoadWeight = LoadWeight + matchedInventory.Inventory.GrossWeightLbs;
                        }
                        StateHasChanged();
                    }
                    else
                    {
                        await ShowErrorMessage(Strings.ErrorBinNotFound);
                    }
                }
            }
            else
            {
                await ShowErrorMessage(Strings.ErrorInvalidBinID);
            }
        }
        else
        {
            await ShowErrorMessage(Strings.ErrorBinTagFormat);
        }
        ScannerHold = false;
    }

    /// <summary>
    /// ShowMessageBox yields a nullable bool, so only an explicit Yes (true) navigates back; No or
    /// dismissing the box stays on the page.
    /// </summary>
    private async void CancelClicked()
    {
        var result = await DialogService.ShowMessageBox(Strings.Cancel, Strings.AreYouSureYouWantToCancel, Strings.Yes, Strings.No);
        if (result == true)
        {
            NavigationService.NavigateBack();
        }
    }

    /// <summary>
    /// Refuses to submit while any bin is unverified. Otherwise it stamps each inventory with the
    /// current local time, copies the stamp, manual-load flag and crop year into a write model,
    /// saves the list for ShipmentID, then shows success and navigates back.
    /// </summary>
    private async void SubmitClicked()
    {
        await ExecuteWithErrorHandlingAsync(async () =>
        {
            if (InventoryForValidation!.Any(x => !x.IsVerified))
            {
                await ShowErrorMessage(Strings.ErrorUnvalidatedInventory);
                return;
            }
            List <Models.Write.Inventories.InventoryValidationStatus> inventories = [];
            foreach (var inventory in InventoryForValidation!.Select(x => x.Inventory))
            {
                // DateTime.Now is read once per item, so stamps can differ slightly between bins,
                // and the loaded read model is updated as well.
                inventory!.ShipmentLoadedDTS = DateTime.Now;
                inventories.Add(new Models.Write.Inventories.InventoryValidationStatus()
                {
                    InventoryID = inventory.ID,
                    ShipmentLoadedDTS = inventory.ShipmentLoadedDTS,
                    IsShipmentLoadedManually = inventory.IsShipmentLoadedManually,
                    CropYear = Globals.CropYear
                });
            }
            await ApiProvider.Get<Api.IOutboundShippingModule>().SaveShipmentValidation(ShipmentID!.Value, Globals.CropYear, inventories);
            await DialogService.ShowMessageBox(Strings.Success, Strings.ShipmentSuccessfullyValidated, "OK");
            NavigationService.NavigateBack();
        });
    }

    /// <summary>
    /// Called by the scanner event; InvokeAsync runs the work on the component's dispatcher.
    /// ScannerHold is set before the first await, so a scan that arrives during a lookup is
    /// dropped.
    /// </summary>
    public void BarcodeScanner_BarcodeScanned(object sender, string data)
    {
        InvokeAsync(async () =>
        {
            if (!ScannerHold)
            {
                ScannerHold = true;
                if (Shipment != null)
                {
                    await LoadBin(data);
                }
                else
                {
                    await LoadShipment(data);
                }
                StateHasChanged();
            }
        });
    }

    /// <summary>
    /// Runs when the scan prompt overlay is clicked away, leaving the page.
    /// </summary>
    private void ScanDialogDismissed()
    {
        NavigationService.NavigateBack();
    }

    /// <summary>
    /// Undoes the subscription made in LoadData; without this, the scanner event would keep a
    /// reference to this page and keep calling its handler.
    /// </summary>
    protected override void CleanUp()
    {
        BarcodeScanner.BarcodeScanned -= BarcodeScanner_BarcodeScanned;
    }

    /// <summary>
    /// Reports false to the base class's back-navigation check. This page leaves through Cancel,
    /// the overlay or a successful submit, each of which calls NavigationService.NavigateBack.
    /// </summary>
    public override bool CanNavigateBack => false;
}
