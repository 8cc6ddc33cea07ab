/*
 * Shows the details of one scanned bin. LoadData sets the title, subscribes to the barcode scanner
 * and opens it, while the overlay asks for a scan. Each scan goes through
 * BarcodeScanner_BarcodeScanned into LoadBin, which checks the tag format, parses the ID and loads
 * the inventory record and its handler flag. A successful load fills Bin and hides the overlay, so
 * the table appears. ScannerHold drops scans that arrive while one is still being processed.
 * Dismissing the overlay navigates back, and CleanUp removes the scanner subscription.
 */
using ZENLARIX.Api;
using ZENLARIX.Mobile.Components;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Mobile.Pages.Notes;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Inventories;
using ZENLARIX.Utilities;
using BriteLor.Utilities;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace ZENLARIX.Mobile.Platforms.Windows.ShippingPro
{
    [Route("/ShippingPro/BinLookup")]
    public class BinLookup : StandardComponent
    {
        /// <summary>
        /// A 12-hour clock with an AM/PM marker, so an hour of 14 renders as "02" followed by PM.
        /// </summary>
        private const string DateFormat = "MM/dd/yyyy hh:mm tt";

        /// <summary>
        /// True while a scan is being processed; scans arriving meanwhile are discarded rather than
        /// queued.
        /// </summary>
        private bool ScannerHold;

        /// <summary>
        /// Null until a lookup succeeds, and reset to null when a lookup finds nothing;
        /// BuildBinTable renders nothing while it is null.
        /// </summary>
        public Inventory? Bin { get; set; }

        /// <summary>
        /// Recomputed on each successful lookup; it only chooses the label of the last table row.
        /// </summary>
        public bool IsLANSALIX { get; set; }

        /// <summary>
        /// Starts true so the scan prompt covers the page until a bin loads; LoadBin and the
        /// overlay's VisibleChanged callback are what change it.
        /// </summary>
        public bool OverlayVisible { get; set; } = true;

        /// <summary>
        /// Sequence numbers are fixed literals per position, as Blazor's diffing expects; each
        /// nested RenderFragment numbers its own frames.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudContainer>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(containerBuilder =>
            {
                containerBuilder.OpenComponent<MudStack>(2);
                containerBuilder.AddAttribute(3, "ChildContent", (RenderFragment)(stackBuilder =>
                {
                    stackBuilder.OpenComponent<MudButton>(4);
                    stackBuilder.AddComponentParameter(5, "Style", "margin-right: 0px; margin-left: auto;");
                    stackBuilder.AddComponentParameter(6, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewNotesClicked));
                    stackBuilder.AddComponentParameter(7, "Variant", MudBlazor.Variant.Filled);
                    stackBuilder.AddComponentParameter(8, "Color", MudBlazor.Color.Primary);
                    stackBuilder.AddAttribute(9, "ChildContent", (RenderFragment)(buttonBuilder => buttonBuilder.AddContent(10, "View Notes")));
                    stackBuilder.CloseComponent();

                    stackBuilder.OpenComponent<MudPaper>(11);
                    stackBuilder.AddAttribute(12, "ChildContent", (RenderFragment)BuildBinTable);
                    stackBuilder.CloseComponent();
                }));
                containerBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            // AutoClose plus OnClick means a click on the dimmed overlay both closes it and runs
            // ScanDialogDismissed, so cancelling the scan prompt leaves the page.
            builder.OpenComponent<MudOverlay>(13);
            builder.AddComponentParameter(14, "DarkBackground", true);
            builder.AddComponentParameter(15, "AutoClose", true);
            builder.AddComponentParameter(16, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ScanDialogDismissed));
            builder.AddComponentParameter(17, "Visible", OverlayVisible);
            // Writes the overlay's own visibility changes back into OverlayVisible; without it the
            // next render would pass the stale value to Visible.
            builder.AddComponentParameter(18, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => OverlayVisible = value));
            builder.AddAttribute(19, "ChildContent", (RenderFragment)(overlayBuilder =>
            {
                overlayBuilder.OpenComponent<MudPaper>(20);
                overlayBuilder.AddComponentParameter(21, "Class", "pa-5 ma-2");
                overlayBuilder.AddAttribute(22, "ChildContent", (RenderFragment)(paperBuilder =>
                {
                    paperBuilder.OpenComponent<MudText>(23);
                    paperBuilder.AddAttribute(24, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(25, BriteLor.Properties.Strings.ScanBinTag)));
                    paperBuilder.CloseComponent();
                }));
                overlayBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Guards on Bin so that BuildBinRows can dereference Bin without null checks.
        /// </summary>
        private void BuildBinTable(RenderTreeBuilder builder)
        {
            if (Bin != null)
            {
                builder.OpenComponent<MudSimpleTable>(0);
                builder.AddComponentParameter(1, "Style", "display: grid;");
                builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildBinRows);
                builder.CloseComponent();
            }
        }

        /// <summary>
        /// Rows take the sequences 1 through 17, and AddRow wraps each row in a region so that its
        /// inner numbers can repeat.
        /// </summary>
        private void BuildBinRows(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "tbody");

            AddRow(builder, 1, BriteLor.Properties.Strings.BinID, Bin.DisplayID);
            // A loaded bin with no production date leaves this cell blank.
            AddRow(builder, 2, BriteLor.Properties.Strings.Created, Bin.ProductionDTS?.ToString(DateFormat));
            AddRow(builder, 3, BriteLor.Properties.Strings.ShipmentID, Bin.OutboundShipmentID);
            AddRow(builder, 4, BriteLor.Properties.Strings.PickupDate, Bin.ShipmentLoadedDTS?.ToString(DateFormat));
            AddRow(builder, 5, BriteLor.Properties.Strings.Handler, Bin.HandlerName);
            AddRow(builder, 6, BriteLor.Properties.Strings.Grower, Bin.GrowerName);
            AddRow(builder, 7, BriteLor.Properties.Strings.Field, Bin.FieldName);
            AddRow(builder, 8, BriteLor.Properties.Strings.Variety, Bin.VarietyDescription);
            AddRow(builder, 9, BriteLor.Properties.Strings.Location, Bin.CurrentInventoryLocation?.Description);
            // Weights are stored in pounds and converted to the default unit, then formatted with
            // "N0" (grouping, no decimals), so 1234.6 in en-US shows "1,235"; a null result leaves
            // the cell blank.
            AddRow(builder, 10, BriteLor.Properties.Strings.Gross,
                UnitConversion.ConvertWeightFromLbs(Bin.GrossWeightLbs, Globals.DefaultWeightUnit)?.ToString("N0"));
            AddRow(builder, 11, BriteLor.Properties.Strings.Tare,
                UnitConversion.ConvertWeightFromLbs(Bin.TareWeightLbs, Globals.DefaultWeightUnit)?.ToString("N0"));
            AddRow(builder, 12, BriteLor.Properties.Strings.Net,
                UnitConversion.ConvertWeightFromLbs(Bin.NetWeightLbs, Globals.DefaultWeightUnit)?.ToString("N0"));
            AddRow(builder, 13, BriteLor.Properties.Strings.Run, Bin.OriginalRunID);
            AddRow(builder, 14, BriteLor.Properties.Strings.FarmingType, Bin.FarmingTypeDescription);
            AddRow(builder, 15, BriteLor.Properties.Strings.ProductType, Bin.ProductTypeDescription);
            // The stored ID is cast to InventoryContainerType and shown by its description; a
            // missing ID leaves the cell blank.
            AddRow(builder, 16, BriteLor.Properties.Strings.InventoryContainerType,
                Bin.InventoryContainerTypeID.HasValue
                    ? EnumExtensionMethods.GetEnumDescription((InventoryContainerType)Bin.InventoryContainerTypeID.Value)
                    : null);
            // The label for this row depends on whether the bin's static handler is flagged
            // IsLANSALIX; the value is the same field either way.
            AddRow(builder, 17,
                IsLANSALIX ? BriteLor.Properties.Strings.BriteLorContainerID : BriteLor.Properties.Strings.HandlerBinID,
                Bin.HandlerBinID);

            builder.CloseElement();
        }

        /// <summary>
        /// OpenRegion gives each row its own sequence space, so the inner numbers 0 to 5 can repeat
        /// across calls. The value is an object, and a null value leaves the second cell empty.
        /// </summary>
        private static void AddRow(RenderTreeBuilder builder, int sequence, string label, object? value)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "tr");
            builder.OpenElement(1, "td");
            builder.AddAttribute(2, "class", "table-header");
            builder.AddContent(3, label);
            builder.CloseElement();
            builder.OpenElement(4, "td");
            builder.AddContent(5, value);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Subscribing before Open means a scan delivered as soon as the scanner opens still
        /// reaches the handler.
        /// </summary>
        protected override async Task LoadData()
        {
            SetPageTitle(BriteLor.Properties.Strings.BinLookup);
            BarcodeScanner.BarcodeScanned += BarcodeScanner_BarcodeScanned;
            await BarcodeScanner.Open();
        }

        /// <summary>
        /// Three checks run in order: tag format, then the parsed integer ID, then the lookup. Each
        /// failure shows its own error, and the whole body runs inside
        /// ExecuteWithErrorHandlingAsync.
        /// </summary>
        public async Task LoadBin(string barcodeData)
        {
            await ExecuteWithErrorHandlingAsync(async () =>
            {
                if (BarcodeRegex.BinRegex.IsMatch(barcodeData))
                {
                    // A parse result that is not an int, null included, falls through to the
                    // invalid-ID error.
                    if (BinBarcodeDataGenerator.ParseBarcodeData(barcodeData) is int binID)
                    {
                        // The lookup is scoped to the current crop year as well as the ID.
                        Bin = await ApiProvider.Get<IInventoryModule>().LoadSingle(binID, Globals.CropYear);

                        if (Bin != null)
                        {
                            // A bin without a static handler is treated as not IsLANSALIX, with no
                            // second call.
                            IsLANSALIX = Bin.StaticHandlerID.HasValue
                                && (await ApiProvider.Get<IHandlerModule>().LoadStaticHandler(Bin.StaticHandlerID.Value)).IsLANSALIX;

                            // Hiding the overlay reveals the table; later scans are still handled
                            // and replace the shown bin.
                            OverlayVisible = false;

                            StateHasChanged();
                        }
                        else
                            await ShowErrorMessage(BriteLor.Properties.Strings.ErrorBinNotFound);
                    }
                    else
                        await ShowErrorMessage(BriteLor.Properties.Strings.ErrorInvalidBinID);
                }
                else
                    await ShowErrorMessage(BriteLor.Properties.Strings.ErrorBinTagFormat);
            });
        }

        /// <summary>
        /// The event may be raised off the renderer's thread, so InvokeAsync moves the work onto
        /// it; the ScannerHold check and set then run there.
        /// </summary>
        public void BarcodeScanner_BarcodeScanned(object? sender, string data)
        {
            InvokeAsync(async () =>
            {
                if (!ScannerHold)
                {
                    ScannerHold = true;

                    try
                    {
                        await LoadBin(data);
                    }
                    finally
                    {
                        // Released in finally so that a failed lookup does not block all later
                        // scans.
                        ScannerHold = false;
                    }

                    // Re-renders once the hold is released so that the new bin or the state after
                    // an error is shown.
                    StateHasChanged();
                }
            });
        }

        /// <summary>
        /// Opens the notes for this bin full-screen, keyed by the inventory table constant and
        /// Bin.ID, with the bin's display ID in the title.
        /// </summary>
        private async Task ViewNotesClicked()
        {
            DialogParameters<ViewNotes> dialogParameters = new()
            {
                { x => x.NoteParameter, new(ZENLARIX.Models.TableConstants.Inventory, Bin.ID) }
            };

            DialogOptions options = new()
            {
                FullScreen = true,
                MaxWidth = MaxWidth.ExtraExtraLarge,
                NoHeader = true
            };

            string title = string.Format(BriteLor.Properties.Strings.BinIDNotes, Bin.DisplayID);

            await DialogService.ShowAsync<ViewNotes>(title, dialogParameters, options);
        }

        /// <summary>
        /// Leaving the scan prompt without scanning returns to the previous page.
        /// </summary>
        private void ScanDialogDismissed()
        {
            NavigationService.NavigateBack();
        }

        /// <summary>
        /// Removes the handler added in LoadData so that scans stop reaching this page once it is
        /// cleaned up.
        /// </summary>
        protected override void CleanUp()
        {
            BarcodeScanner.BarcodeScanned -= BarcodeScanner_BarcodeScanned;
        }
    }
}
