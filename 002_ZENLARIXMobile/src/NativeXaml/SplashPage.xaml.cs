/*
 * Decides where the app starts once the splash page has loaded. In demo mode it fills the shared
 * Globals with fixed values and opens MainPage without contacting a server. Otherwise it reads a
 * refresh token and connection settings from SecureStorage, logs in with them, and loads the user,
 * settings, server info and culture into Globals before opening MainPage. Any failure leaves the
 * splash page up with Retry and Logout buttons: Retry runs the same sequence again, and Logout
 * erases the stored values and shows LoginPage.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Users;
using BriteLor.Properties;
using System.Globalization;
using ZENLARIX.Mobile.DataAccess;
using Microsoft.Maui.Storage;
using System.Net;
using IAuthenticationModule = ZENLARIX.Api.IAuthenticationModule;
using TimeZoneConverter;


namespace ZENLARIX.Mobile.NativeXaml;

public partial class SplashPage : ContentPage
{


    public SplashPage()
    {
        InitializeComponent();
        // Authentication starts from the Loaded event rather than the constructor, so the spinner,
        // error text and buttons exist when it runs.
        Loaded += SplashPage_Loaded;
    }

    private async void SplashPage_Loaded(object? sender, EventArgs e)
    {
        await Authenticate();
    }

    private async Task Authenticate()
    {
        if (Globals.IsDemo)
        {
            // Demo values stand in for a server login: the time zone is the device's own and the
            // crop year is the current local year.
            Globals.SessionInfo = new UserSessionInfo()
            {
                DeviceID = 0,
                UserID = 0,
                Username = "DEMO USER"
            };
            Globals.User = new User()
            {
                Name = "DEMO USER",
                Username = "DEMO USER",
                IsAdministrator = true,
                UserRoles = new List<UserRole>()
            };
            Globals.DefaultWeightUnit="LB";
            Globals.SiteID = 1;
            Globals.ServerTimeZoneInfo = TimeZoneInfo.Local;
            var cropYear = DateTime.Now.Year;
            Globals.CropYear = cropYear;
            Globals.CurrentServerCropYear = cropYear;
            Globals.HullerID = 1;
            Globals.HullerName = "DEMO HULLER";

            Application.Current!.MainPage = new MainPage();
        }
        else
        {
            // Resets the page state on every attempt, so a retry clears the previous error and
            // hides the buttons until it finishes.
            loadingSpinner.IsVisible = true;
            txtErrorMessage.Text = "";
            btnRetry.IsVisible = false;
            btnLogout.IsVisible = false;
            string refreshToken = await SecureStorage.GetAsync("RefreshToken");
            string internalSource = await SecureStorage.GetAsync("InternalSource");
            string internalPort = await SecureStorage.GetAsync("InternalPort");
            string externalSource = await SecureStorage.GetAsync("ExternalSource");
            string externalPort = await SecureStorage.GetAsync("ExternalPort");

            // If any one of the five stored values is missing, the user must log in again rather
            // than reconnect from a partial setup.
            if (refreshToken == null || internalSource == null || internalPort == null || externalSource == null ||
                externalPort == null)
            {
                Application.Current!.MainPage = new LoginPage();
            }
            else
            {
                // The refresh token and connection settings are handed to ApiProvider before the
                // first API call below, so those calls are made with them.
                ApiProvider.SetRefreshToken(refreshToken);
                await ApiProvider.SetConnectionSettings(internalSource, int.Parse(internalPort), externalSource,
                    int.Parse(externalPort));

                try
                {
                    LoginResult result = await ApiProvider.Get<IAuthenticationModule>().LoginViaToken(refreshToken);
                    // The returned auth token is stored before WhoAmI and the later module calls.
                    ApiProvider.SetAuthToken(result.AuthToken);
                    Globals.SessionInfo = result.UserInfo;

                    Globals.User = await ApiProvider.Get<IUserModule>().WhoAmI();

                    var settings = await ApiProvider.Get<ISystemSettingsModule>().LoadSettingValues(new List<SystemSetting>
                    {
                        SystemSetting.DefaultWeightUnit,
                        SystemSetting.IsTestMode,
                        SystemSetting.BinToBulkMode
                    });


                    // Settings are indexed by the requested keys, so each key read here must be in
                    // the list passed to LoadSettingValues.
                    Globals.DefaultWeightUnit = settings[SystemSetting.DefaultWeightUnit];
                    var serverInfo = await ApiProvider.Get<IGeneralInfoModule>().LoadServerInfo();
                    Globals.SiteID = serverInfo.DefaultSiteID;
                    // TZConvert accepts Windows or IANA zone ids, so the server may report either
                    // form.
                    Globals.ServerTimeZoneInfo = TZConvert.GetTimeZoneInfo(serverInfo.TimeZone);
                    int cropYear = serverInfo.CurrentCropYear;
                    Globals.CropYear = cropYear;
                    Globals.CurrentServerCropYear = cropYear;
                    Globals.HullerID = serverInfo.HullerID;
                    Globals.HullerName = serverInfo.HullerName;
                    Globals.HullerLogo = await ApiProvider.Get<ISystemSettingsModule>().LoadSettingBytes(SystemSetting.Logo);

                    // Only the exact string "1" turns test mode on; "true" or "2" leaves it off.
                    Globals.IsTestMode = settings[SystemSetting.IsTestMode]=="1";

                    var culture = await ApiProvider.Get<ISystemSettingsModule>().LoadServerCultureInformation();
                    var serverCulture = CultureInfo.CreateSpecificCulture(culture.Code);
                    // A new DateTimeFormatInfo starts from invariant values, so the server's
                    // culture keeps only these four patterns, and the invariant defaults fill the
                    // rest.
                    var dateTimeFormat = new DateTimeFormatInfo()
                    {
                        ShortDatePattern = culture.ShortDatePattern,
                        LongDatePattern = culture.LongDatePattern,
                        ShortTimePattern = culture.ShortTimePattern,
                        LongTimePattern = culture.LongTimePattern
                    };
                    serverCulture.DateTimeFormat = dateTimeFormat;
                    Globals.ServerDefinedCulture = serverCulture;

                    string fallbackCultureCode = "en-US";
                    CultureInfo fallbackCulture = CultureInfo.GetCultureInfo(fallbackCultureCode);

                    // The server culture is kept only in Globals, while the thread and process
                    // cultures and the API culture code are all set to en-US.
                    CultureInfo.DefaultThreadCurrentCulture = fallbackCulture;
                    CultureInfo.DefaultThreadCurrentUICulture = fallbackCulture;
                    CultureInfo.CurrentCulture = fallbackCulture;
                    CultureInfo.CurrentUICulture = fallbackCulture;
                    ApiProvider.SetCultureCode(fallbackCultureCode);

                    // Any nonzero number enables bin-to-bulk, so "2" gives true and "0" gives
                    // false; non-numeric text throws and is handled by the general catch.
                    Globals.HasBinToBulk = int.Parse(settings[SystemSetting.BinToBulkMode]) != 0;
                    await Realtime.Start();

                    // MainPage replaces the splash page only after every load above has succeeded.
                    Application.Current!.MainPage = new MainPage();
                }
                catch (ApiResponseException ex) when (ex.StatusCode == HttpStatusCode.Unauthorized)
                {
                    txtErrorMessage.Text = Strings.UnableToLoginUnauthorized;
                    btnRetry.IsVisible = true;
                    btnLogout.IsVisible = true;
                }
                catch (ApiResponseException ex)
                {
                    txtErrorMessage.Text = ex.Message;
                    btnRetry.IsVisible = true;
                    btnLogout.IsVisible = true;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    txtErrorMessage.Text = Strings.ErrorOccurred;
                    btnRetry.IsVisible = true;
                    btnLogout.IsVisible = true;
                }
                finally
                {
                    // Runs on success and on every failure, so the spinner never stays visible
                    // after an attempt.
                    loadingSpinner.IsVisible = false;
                }
            }
        }
    }

    private void btnExit_Clicked(object? sender, EventArgs e)
    {
        Application.Current!.Quit();
    }

    private void btnLogout_Clicked(object? sender, EventArgs e)
    {
        // Removes all five keys that Authenticate checks, so on the next start the app goes to
        // LoginPage instead of trying this login again.
        SecureStorage.Remove("RefreshToken");
        SecureStorage.Remove("InternalSource");
        SecureStorage.Remove("InternalPort");
        SecureStorage.Remove("ExternalSource");
        SecureStorage.Remove("ExternalPort");

        Application.Current!.MainPage = new LoginPage();
    }

    private async void btnRetry_Clicked(object? sender, EventArgs e)
    {
        await Authenticate();
    }
}
