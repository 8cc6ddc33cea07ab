/*
 * Renders a settings page and keeps a few device settings in MAUI secure storage. LoadData reads
 * the stored connection values and the barcode-scanner settings into properties, and
 * BuildRenderTree shows them with MudBlazor components. The COMPort and BaudRate setters write
 * both scanner values back to storage on every assignment, so edits in the page's fields are saved
 * as they happen. Logout clears the stored connection and token entries, resets the shared Globals
 * and API state, stops the realtime connection and swaps the application's main page for the
 * splash page.
 */
using ZENLARIX.Mobile.Components;
using ZENLARIX.Mobile.DataAccess;
using BriteLor.Properties;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using MudBlazor;

namespace ZENLARIX.Mobile.Pages
{
    [Route("/settings")]
    public class Settings : StandardComponent
    {
        /// <summary>
        /// Bound two ways to the overlay's Visible parameter: VisibleChanged writes the overlay's
        /// new state back here, so the overlay's own close sets this to false without extra code.
        /// </summary>
        public bool IsTestingBarcodeScanner = false;
        /// <summary>
        /// LoadData writes this field directly, which skips the save the COMPort setter would
        /// trigger.
        /// </summary>
        private string _comPort;
        private int _baudRate;


        /// <summary>
        /// Filled from secure storage by LoadData; a missing key leaves the property null, and the
        /// page then shows only the surrounding labels and colon.
        /// </summary>
        public string InternalSource { get; set; }
        public string InternalPort { get; set; }
        public string ExternalSource { get; set; }
        public string ExternalPort { get; set; }


        /// <summary>
        /// Each assignment also calls SaveBarcodeScanner, which stores both COMPort and BaudRate,
        /// so typing in the bound field persists the new port right away.
        /// </summary>
        public string COMPort
        {
            get
            {
                return _comPort;
            }
            set
            {
                _comPort = value;
                SaveBarcodeScanner();
            }
        }

        /// <summary>
        /// Saves both scanner values on every assignment; the 1200 to 921600 bounds exist only on
        /// the numeric field, so a stored value set from LoadData is not range-checked here.
        /// </summary>
        public int BaudRate
        {
            get
            {
                return _baudRate;
            }
            set
            {
                _baudRate = value;
                SaveBarcodeScanner();
            }
        }

        /// <summary>
        /// The sequence numbers are fixed per call site so Blazor's diffing can match elements
        /// between renders; the conditional scanner block keeps its own range, so later sections
        /// keep the same numbers whether or not it renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Overlay shown while IsTestingBarcodeScanner is true, with a dark background; a click
            // on it raises TestDismissed.
            builder.OpenComponent<MudOverlay>(0);
            builder.AddComponentParameter(1, "DarkBackground", true);
            builder.AddComponentParameter(2, "AutoClose", true);
            builder.AddComponentParameter(3, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, TestDismissed));
            builder.AddComponentParameter(4, "Visible", IsTestingBarcodeScanner);
            builder.AddComponentParameter(5, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => IsTestingBarcodeScanner = value));
            // Nested render fragments build a paper panel holding only the localized prompt to
            // scan a barcode.
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(overlay =>
            {
                overlay.OpenComponent<MudPaper>(7);
                overlay.AddComponentParameter(8, "Class", "pa-5 ma-2");
                overlay.AddAttribute(9, "ChildContent", (RenderFragment)(paper =>
                {
                    paper.OpenComponent<MudText>(10);
                    paper.AddAttribute(11, "ChildContent", (RenderFragment)(text => text.AddContent(12, Strings.ScanBarcodeNow)));
                    paper.CloseComponent();
                }));
                overlay.CloseComponent();
            }));
            builder.CloseComponent();

            // Connection section, rendered as the internal source and port, a line break, then the
            // external source and port, each pair joined with a colon.
            builder.OpenElement(14, "p");
            builder.OpenComponent<MudText>(15);
            builder.AddComponentParameter(16, "Typo", MudBlazor.Typo.h5);
            builder.AddAttribute(17, "ChildContent", (RenderFragment)(text => text.AddContent(18, Strings.ConnectionInformation)));
            builder.CloseComponent();
            builder.OpenComponent<MudDivider>(20);
            builder.AddComponentParameter(21, "Class", "mb-2");
            builder.CloseComponent();
            builder.AddContent(23, Strings.Internal);
            builder.AddContent(24, ": ");
            builder.AddContent(25, InternalSource);
            builder.AddContent(26, ":");
            builder.AddContent(27, InternalPort);
            builder.AddMarkupContent(28, "<br>");
            builder.AddContent(29, Strings.External);
            builder.AddContent(30, ": ");
            builder.AddContent(31, ExternalSource);
            builder.AddContent(32, ":");
            builder.AddContent(33, ExternalPort);
            builder.CloseElement();

            // The scanner settings render only outside demo mode and only when running on Windows.
            if (!Globals.IsDemo && DeviceInfo.Platform == DevicePlatform.WinUI)
            {
                builder.OpenElement(34, "p");
                builder.OpenComponent<MudText>(35);
                builder.AddComponentParameter(36, "Typo", MudBlazor.Typo.h5);
                builder.AddAttribute(37, "ChildContent", (RenderFragment)(text => text.AddContent(38, Strings.BarcodeScanner)));
                builder.CloseComponent();
                builder.OpenComponent<MudDivider>(40);
                builder.AddComponentParameter(41, "Class", "mb-2");
                builder.CloseComponent();
                // Edits go through the COMPort setter, so each change is saved at once.
                builder.OpenComponent<MudTextField<string>>(43);
                builder.AddComponentParameter(44, "Label", "COM Port");
                builder.AddComponentParameter(45, "Value", COMPort);
                builder.AddComponentParameter(46, "ValueChanged", EventCallback.Factory.Create<string>(this, value => COMPort = value));
                builder.CloseComponent();
                builder.AddMarkupContent(47, "<br>");
                // The field limits entry to 1200 through 921600 and assigns through BaudRate,
                // which saves both scanner values.
                builder.OpenComponent<MudNumericField<int>>(48);
                builder.AddComponentParameter(49, "Label", "Baud Rate");
                builder.AddComponentParameter(50, "Min", 1200);
                builder.AddComponentParameter(51, "Max", 921600);
                builder.AddComponentParameter(52, "Value", BaudRate);
                builder.AddComponentParameter(53, "ValueChanged", EventCallback.Factory.Create<int>(this, value => BaudRate = value));
                builder.CloseComponent();
                builder.AddMarkupContent(54, "<br>");
                builder.OpenComponent<MudButton>(55);
                builder.AddComponentParameter(56, "Variant", MudBlazor.Variant.Filled);
                builder.AddComponentParameter(57, "Color", MudBlazor.Color.Primary);
                builder.AddComponentParameter(58, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, TestBarcodeScanner));
                builder.AddAttribute(59, "ChildContent", (RenderFragment)(text => text.AddContent(60, "Test Scanner")));
                builder.CloseComponent();
                builder.CloseElement();
            }

            // About section showing the app's version string from AppInfo and a button that opens
            // the licenses dialog.
            builder.OpenElement(61, "p");
            builder.OpenComponent<MudText>(62);
            builder.AddComponentParameter(63, "Typo", MudBlazor.Typo.h5);
            builder.AddComponentParameter(64, "Class", "mt-8");
            builder.AddAttribute(65, "ChildContent", (RenderFragment)(text => text.AddContent(66, Strings.About)));
            builder.CloseComponent();
            builder.OpenComponent<MudDivider>(68);
            builder.AddComponentParameter(69, "Class", "mb-2");
            builder.CloseComponent();
            builder.AddContent(71, Strings.Version);
            builder.AddContent(72, " ");
            builder.AddContent(73, AppInfo.VersionString);
            builder.AddMarkupContent(74, "<br>");
            builder.OpenComponent<MudButton>(75);
            builder.AddComponentParameter(76, "Variant", MudBlazor.Variant.Filled);
            builder.AddComponentParameter(77, "Color", MudBlazor.Color.Primary);
            builder.AddComponentParameter(78, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewLicenses));
            builder.AddAttribute(79, "ChildContent", (RenderFragment)(text => text.AddContent(80, Strings.ViewLicenses)));
            builder.CloseComponent();
            builder.CloseElement();

            // Privacy section with a link whose visible text is the same address it points to.
            builder.OpenElement(82, "p");
            builder.OpenComponent<MudText>(83);
            builder.AddComponentParameter(84, "Typo", MudBlazor.Typo.h5);
            builder.AddComponentParameter(85, "Class", "mt-8");
            builder.AddAttribute(86, "ChildContent", (RenderFragment)(text => text.AddContent(87, Strings.PrivacyPolicy)));
            builder.CloseComponent();
            builder.OpenComponent<MudDivider>(89);
            builder.AddComponentParameter(90, "Class", "mb-2");
            builder.CloseComponent();
            builder.OpenComponent<MudLink>(92);
            builder.AddComponentParameter(93, "Href", "https://vendor.example/privacy/mobile.php");
            builder.AddAttribute(94, "ChildContent", (RenderFragment)(text => text.AddContent(95, "https://vendor.example/privacy/mobile.php")));
            builder.CloseComponent();
            builder.CloseElement();

            // Options section holding the logout button, coloured as an error action because it
            // clears the device's stored session.
            builder.OpenElement(97, "p");
            builder.OpenComponent<MudText>(98);
            builder.AddComponentParameter(99, "Typo", MudBlazor.Typo.h5);
            builder.AddComponentParameter(100, "Class", "mt-8");
            builder.AddAttribute(101, "ChildContent", (RenderFragment)(text => text.AddContent(102, Strings.Options)));
            builder.CloseComponent();
            builder.OpenComponent<MudDivider>(104);
            builder.AddComponentParameter(105, "Class", "mb-2");
            builder.CloseComponent();
            builder.OpenComponent<MudButton>(107);
            builder.AddComponentParameter(108, "Variant", MudBlazor.Variant.Filled);
            builder.AddComponentParameter(109, "Color", MudBlazor.Color.Error);
            builder.AddComponentParameter(110, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Logout));
            builder.AddAttribute(111, "ChildContent", (RenderFragment)(text => text.AddContent(112, Strings.LogoutOfThisDevice)));
            builder.CloseComponent();
            builder.CloseElement();
        }

        /// <summary>
        /// Sets the page title, then sets IsLoading around the secure storage reads so the loading
        /// state covers the awaits.
        /// </summary>
        protected override async Task LoadData()
        {
            SetPageTitle(Strings.Settings);

            IsLoading = true;           

            InternalSource = await SecureStorage.GetAsync("InternalSource");
            InternalPort = await SecureStorage.GetAsync("InternalPort");
            ExternalSource = await SecureStorage.GetAsync("ExternalSource");
            ExternalPort = await SecureStorage.GetAsync("ExternalPort");

            // A missing key falls back to COM7; assigning the field instead of the property means
            // this line writes nothing.
            _comPort = await SecureStorage.GetAsync("COMPort") ?? "COM7";

            // A missing key gives "9600", and text that does not parse also falls back to 9600;
            // for example a stored "115200" becomes 115200, while "abc" becomes 9600.
            string baudRateString = await SecureStorage.GetAsync("BaudRate") ?? "9600";
            if (!int.TryParse(baudRateString, out int baudRateValue))
            {
                baudRateValue = 9600;
            }
            // Assigning through the property saves both COMPort and BaudRate, so the first load on
            // a device stores the defaults COM7 and 9600.
            BaudRate = baudRateValue;

            IsLoading = false;
        }

        private async void BarcodeScanner_BarcodeScanned(object sender, String e)
        {
        }

        private void TestDismissed()
        {
          
        }

        private async void TestBarcodeScanner()
        {
        }

        /// <summary>
        /// Writes the port and then the rate under fixed keys; callers cannot await it, so the
        /// setters return before the writes finish.
        /// </summary>
        private async void SaveBarcodeScanner()
        {
            await SecureStorage.SetAsync("COMPort", COMPort);
            await SecureStorage.SetAsync("BaudRate", BaudRate.ToString());
        }

        /// <summary>
        /// Shows a fixed license text in a message box and ignores the result.
        /// </summary>
        private async void ViewLicenses()
        {
            await DialogService.ShowMessageBox("Licenses", @"
            Camera.MAUI
            Copyright (c) sample-author
        "
        );
        }

        /// <summary>
        /// Asks for confirmation first; GetValueOrDefault turns a null result from a dismissed
        /// dialog into false, so only an explicit confirmation logs out.
        /// </summary>
        private async void Logout()
        {
            bool? res = await DialogService.ShowMessageBox(Strings.Confirm, Strings.ConfirmMobileDeviceLogout, Strings.LogOut, Strings.Cancel);

            if (res.GetValueOrDefault())
            {
                // Removes the refresh token and the four connection keys; COMPort and BaudRate
                // stay stored, so scanner settings survive a logout.
                SecureStorage.Remove("RefreshToken");
                SecureStorage.Remove("InternalSource");
                SecureStorage.Remove("InternalPort");
                SecureStorage.Remove("ExternalSource");
                SecureStorage.Remove("ExternalPort");
                // Clears the session, user and demo flag and both API tokens, then awaits stopping
                // the realtime connection before replacing the main page with the splash page.
                Globals.SessionInfo = null;
                Globals.User = null;
                Globals.IsDemo = false;
                DataAccess.ApiProvider.SetAuthToken(null);
                DataAccess.ApiProvider.SetRefreshToken(null);
                await DataAccess.Realtime.Stop();
                Application.Current.MainPage = new NativeXaml.SplashPage();
            }
        }

        /// <summary>
        /// Overrides the base clean-up hook with no work; the shown code registers no handlers or
        /// timers that would need releasing.
        /// </summary>
        protected override void CleanUp()
        {
        }
    }
}
