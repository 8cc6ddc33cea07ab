/*
 * Renders app routes through the shared ScreenTest base in demo mode and waits for the text each
 * screen should show. Screen navigates and renders Main, Pick, ScanWithCamera and Scanner.Scan
 * supply input, and Shows waits up to ten seconds for every expected text. Several tests change
 * static demo data or globals, such as the contract list, the bin-to-bulk inventory, the weight
 * unit and a load's location. They restore it in finally blocks because that state is shared by
 * every test, and the base runs them one at a time.
 */
using BriteLor.Properties;
using Bunit;
using Microsoft.JSInterop;
using Xunit;
using ZENLARIX.Mobile.DataAccess.MockApi;
using ZENLARIX.Mobile.NativeXaml;
using ZENLARIX.Mobile.Platforms.Windows.ShippingPro;
using ZENLARIX.Models.Read.Growers;
using ZENLARIX.Models.Read.InventoryProcess;
using ZENLARIX.Models.Read.Loads;

namespace ZENLARIX.Mobile.Tests.Screens;

/// <summary>Each screen in demo mode shows the demo modules' data, or the answer demo mode gives by design.</summary>
public class DemoScreenTests : ScreenTest
{
    [Theory]
    [InlineData("/loads/incomingloads", "Incoming Loads", "Demo Field 2", "Monterey")]
    [InlineData("/Loads/DispatchLookup", "Dispatch Lookup", "ABC123", "DEF234", "EFG345")]
    [InlineData("/loads/loadsinstaging", "Loads in Staging", "Demo Location Staging", "Demo Handler")]
    [InlineData("/Loads/LoadDetails/1", "F1100243", "Demo Carrier", "DEMO 123")]
    [InlineData("/Stockpile/LocateLoad/1", "Locate Load", "F1100243", "meters away")]
    [InlineData("/Stockpile/StockpileAssignments", "Last 25 Assignments", "Demo Field", "NONPAREIL")]
    [InlineData("/Shipments/AvailableBins", "Available Bins", "Demo Plant 100")]
    [InlineData("/Shipments/ShipmentNotification", "Bins Pending Shipment", "Demo Handler", "2000")]
    [InlineData("/Shipments/BinDetails/1", "Bins by Plant", "Grower Name", "999")]
    [InlineData("/shipments/outgoingshipments", "Outgoing Shipments", "Awaiting Truck", "Demo Handler")]
    [InlineData("/shipments/shipmentdetails/1", "Shipment Details", "Demo Handler", "999 lbs")]
    [InlineData("/status/plantstatus", "Demo Plant", "Run 12", "Demo Field")]
    [InlineData("/status/runs", "Demo Plant", "24.1", "26.1")]
    [InlineData("/status/additionalrundetail/1", "Run Details", "Demo Grower", "Demo Field", "NONPAREIL")]
    [InlineData("/Miscellaneous/TemperatureLog", "Last 24 Hours", "Demo Device")]
    [InlineData("/settings", "Connection Information", "1.0.0.0")]
    [InlineData("/ShippingPro/PendingShipments", "Pending Shipments", "Awaiting Truck", "Demo Handler")]
    [InlineData("/ShippingPro/CreateShipment", "Create Shipment", "Manifests (0)")]
    [InlineData("/ShippingPro/VerifyShipment", "Verify Shipment", "Scan Shipment")]
    [InlineData("/ShippingPro/BinLookup", "Bin Lookup", "Scan Bin Tag")]
    [InlineData("/ShippingPro/BinToBulk", "Bin to Bulk", "Scan Bulk Tag")]
    [InlineData("/ShippingPro/AssignShipmentToTruck/1", "Assign Shipment 1 to Truck", "Carrier 1", "Driver 1")]
    public void Screen_shows_its_demo_data(string route, params string[] texts) => Shows(Screen(route), texts);

    /// <summary>
    /// These routes render the demo-mode refusal message instead of data.
    /// </summary>
    [Theory]
    [InlineData("/Miscellaneous/ActiveOverviewRemote")]
    [InlineData("/stockpile/sendtoplant")]
    public void Screen_without_a_demo_module_says_so(string route) =>
        Shows(Screen(route), "This feature is not available in demo mode");

    [Fact]
    public void Load_lookup_lists_the_picked_growers_loads()
    {
        var screen = Screen("/Loads/LoadLookup");
        // Index 0 is the first select on the screen; Pick waits for it and then clicks the list
        // item containing the text.
        Pick(screen, 0, "Demo Grower");
        Shows(screen, "Number of Loads: 3", "Demo Field 2", "Monterey");
    }

    [Fact]
    public void Locate_load_by_grower_lists_the_fields_loads_and_cannot_locate_one_without_gps()
    {
        var screen = Screen("/Stockpile/LocateLoadByGrower");
        Pick(screen, 0, "Demo Grower");
        // The field is picked only after the grower, in the second select (index 1).
        Pick(screen, 1, "Demo Field");
        Shows(screen, "1 NONPAREIL", "2 NONPAREIL");
        // Every row button must carry the disabled attribute.
        Assert.All(screen.FindAll("tbody button"), button => Assert.True(button.HasAttribute("disabled")));
        // Clicking the first row opens that load, whose details include "F1100243".
        screen.Find("tbody tr").Click();
        Shows(screen, "F1100243", "Demo Carrier");
    }

    [Fact]
    public void Map_draws_the_demo_loads_and_answers_a_tapped_one()
    {
        // setLocalReference must be invoked exactly once; the loose JS runtime set up in the base
        // records each invocation for reading back.
        Screen("/stockpile/map").WaitForAssertion(() => Assert.Single(JSInterop.Invocations["setLocalReference"]));
        // addYard's second argument holds the piles as arrays of doubles.
        var piles = (IEnumerable<double[]>)JSInterop.Invocations["addYard"].Single().Arguments[1];
        // The pile array starts with 1 and ends with -119.7983415, the longitude that load 1
        // reports below.
        Assert.Contains(piles, pile => pile.SequenceEqual([1, 36.8473551, -119.7983415]));
        // The reference the page passed to setLocalReference wraps the Map component, so the test
        // can call its GetLoadByID directly.
        var map = (DotNetObjectReference<Pages.Stockpile.Map>)JSInterop.Invocations["setLocalReference"].Single().Arguments[0];
        Assert.Equal(-119.7983415, map.Value.GetLoadByID(1).GPSMapLongitude);
    }

    [Fact]
    public void Locate_load_opens_the_scanned_load()
    {
        var screen = Screen("/Stockpile/LocateLoad");
        // "LD1" is read by the camera of the scan dialog that the screen opened.
        ScanWithCamera(screen, "LD1");
        Shows(screen, "meters away");
    }

    [Fact]
    public void Locate_load_refuses_a_stockpiled_load_with_no_position_and_no_gps()
    {
        // .Result blocks until the mock returns demo load 1 for the current crop year.
        var load = new MockLoadModule().LoadSingle(1, Globals.CropYear).Result;
        var location = load.CurrentLoadLocation;
        // A stockpile location with an in time but no coordinates set.
        load.CurrentLoadLocation = new LoadLocation { InDTS = DateTime.Now, AreaIsStockpile = true };
        try
        {
            var screen = Screen("/Stockpile/LocateLoad");
            ScanWithCamera(screen, "LD1");
            Shows(screen, Strings.ErrorLoadDoesNotHaveGPS);
        }
        finally
        {
            // Putting the saved location back keeps later tests seeing the original demo load.
            load.CurrentLoadLocation = location;
        }
    }

    [Fact]
    public void Scan_dialog_refuses_a_code_of_another_kind()
    {
        var screen = Screen("/stockpile/assignload");
        ScanWithCamera(screen, "BN1");
        // The last modal is still a ScanDialog after the "BN1" reading, so the dialog stayed open.
        screen.WaitForAssertion(() => Assert.IsType<ScanDialog>(Application.Current!.MainPage!.Navigation.ModalStack.LastOrDefault()));
    }

    [Fact]
    public void Assign_load_refuses_the_demo_load_that_cannot_move()
    {
        var screen = Screen("/stockpile/assignload");
        ScanWithCamera(screen, "LD1");
        // The demo load "LD1" is refused with the unable-to-move error.
        Shows(screen, Strings.ErrorUnableToMoveLoad);
    }

    [Fact]
    public void Append_gps_warns_that_the_demo_load_has_gps()
    {
        var screen = Screen("/stockpile/appendgps");
        ScanWithCamera(screen, "LD1");
        Shows(screen, Strings.WarningLoadAlreadyHasGPS);
    }

    [Theory]
    [InlineData("/ShippingPro/BinLookup", "Bin Lookup", "OS1", nameof(Strings.ErrorBinTagFormat))]
    [InlineData("/ShippingPro/CreateShipment", "Create Shipment", "OS1", nameof(Strings.ErrorBinTagFormat))]
    [InlineData("/ShippingPro/VerifyShipment", "Verify Shipment", "BN1", nameof(Strings.ErrorScannedShipmentDoesNotExist))]
    public void Station_refuses_a_scanned_code_of_the_wrong_kind(string route, string title, string code, string error)
    {
        var screen = Screen(route);
        // Waiting for the title first makes sure the station page has rendered before the code
        // arrives.
        Shows(screen, title);
        // The code goes through the serial scanner device, not the camera dialog.
        Scanner.Scan(code);
        Shows(screen, Strings.ResourceManager.GetString(error));
    }

    [Fact]
    public void Create_shipment_adds_the_scanned_demo_bin_and_saves_it()
    {
        var screen = Screen("/ShippingPro/CreateShipment");
        Shows(screen, "Manifests (0)");
        Scanner.Scan("BN1");
        Shows(screen, "Manifests (1)", "00001");
        // Single throws unless exactly one button's trimmed text equals the Save string.
        screen.FindAll("button").Single(b => b.TextContent.Trim() == Strings.Save).Click();
        Shows(screen, Strings.ShipmentSuccessfullySubmitted);
    }

    [Fact]
    public void Create_shipment_keeps_a_bin_when_the_remove_question_is_dismissed()
    {
        var screen = Screen("/ShippingPro/CreateShipment");
        Shows(screen, "Manifests (0)");
        Scanner.Scan("BN1");
        Shows(screen, "Manifests (1)");
        screen.FindAll("button").Single(b => b.TextContent.Trim() == "Remove").Click();
        Shows(screen, Strings.AreYouSureYouWantToRemoveThisBin);
        // Cancel runs through InvokeAsync so the dialog closes on the renderer's dispatcher.
        screen.InvokeAsync(() => screen.FindComponent<MudBlazor.MudDialogInstance>().Instance.Cancel());
        // Waiting for the question to disappear comes first; otherwise the count check below could
        // pass while the dialog is still open.
        screen.WaitForAssertion(() => Assert.DoesNotContain(Strings.AreYouSureYouWantToRemoveThisBin, screen.Markup));
        Shows(screen, "Manifests (1)");
    }

    [Fact]
    public void Bin_lookup_shows_the_scanned_bin()
    {
        var screen = Screen("/ShippingPro/BinLookup");
        Shows(screen, "Bin Lookup");
        Scanner.Scan("BN1");
        Shows(screen, "00001", "Grower 1", "NONPAREIL");
    }

    /// <summary>Bin to Bulk with the demo bulk and the demo bin scanned.</summary>
    private IRenderedComponent<Main> BinToBulkWithTheDemoBin()
    {
        // The bulk tag "BK1" must be scanned and the trucking information shown before the bin
        // "BN1" is scanned.
        var screen = Screen("/ShippingPro/BinToBulk");
        Shows(screen, "Scan Bulk Tag");
        Scanner.Scan("BK1");
        Shows(screen, Strings.TruckingInformation);
        Scanner.Scan("BN1");
        Shows(screen, "05135");
        return screen;
    }

    [Fact]
    public void Bin_to_bulk_submits_the_contract_the_operator_picks()
    {
        var picked = new Contract { ID = 2, ContractNumber = "67890" };
        // A second contract in the static demo list gives the operator something to pick; it is
        // removed in finally.
        MockContractModule.DemoGrowerContracts.Add(picked);
        try
        {
            var screen = BinToBulkWithTheDemoBin();
            // Index 2 is the screen's third select.
            Pick(screen, 2, "67890");
            screen.FindAll("button").Single(b => b.TextContent.Trim() == Strings.Submit).Click();
            Shows(screen, Strings.SuccessfullyCreatedBulkBin);
            // The submitted model must carry the picked contract's ID 2, not the preloaded one.
            Assert.Equal(2, screen.FindComponent<BinToBulk>().Instance.Model.ContractID);
        }
        finally
        {
            MockContractModule.DemoGrowerContracts.Remove(picked);
        }
    }

    [Fact]
    public void Bin_to_bulk_refuses_a_preloaded_contract_for_another_field_and_a_bin_of_another_contract()
    {
        // Single throws unless exactly one demo contract and one inventory row exist, so anything
        // left behind by another test fails here.
        var contract = MockContractModule.DemoGrowerContracts.Single();
        var first = MockInventoryProcessModule.DemoInventoryForBinToBulk.Single();
        // The new row copies every matching field of the first except ContractID, which becomes 2,
        // so only the contract differs.
        var other = new InventoryForBinToBulk { ID = 2, GrowerID = first.GrowerID, FieldID = first.FieldID, StaticVarietyID = first.StaticVarietyID, ProductTypeID = first.ProductTypeID,
            FarmingTypeID = first.FarmingTypeID, OriginalRunID = first.OriginalRunID, ContractID = 2 };
        MockInventoryProcessModule.DemoInventoryForBinToBulk.Add(other);
        // Giving the demo contract field 2 makes the preloaded contract mismatch the scanned bin.
        contract.FieldID = 2;
        try
        {
            var screen = BinToBulkWithTheDemoBin();
            Shows(screen, Strings.ErrorSelectedContractMismatch);
            // After the mismatch the screen leaves no contract selected.
            Assert.Null(screen.FindComponent<BinToBulk>().Instance.SelectedContract);
            Scanner.Scan("BN2");
            Shows(screen, Strings.ErrorMismatchingProduct);
        }
        finally
        {
            // Both changes are undone, leaving one demo contract without a field and one inventory
            // row for later tests.
            contract.FieldID = null;
            MockInventoryProcessModule.DemoInventoryForBinToBulk.Remove(other);
        }
    }

    [Fact]
    public void Bin_to_bulk_labels_the_weights_with_the_default_unit()
    {
        // The global unit is saved first so finally can restore it for other tests.
        var unit = Globals.DefaultWeightUnit;
        Globals.DefaultWeightUnit = "KG";
        try
        {
            // The weights carry the "KG." suffix taken from Globals.DefaultWeightUnit.
            Shows(BinToBulkWithTheDemoBin(), "454 KG.");
        }
        finally
        {
            Globals.DefaultWeightUnit = unit;
        }
    }
}
