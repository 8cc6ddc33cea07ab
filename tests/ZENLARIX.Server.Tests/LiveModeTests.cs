/*
 * Runs the mobile app in live mode against a real HTTPS server started in the test process.
 * LiveApp starts the server, installs host-side device services, creates App, and holds one lazy
 * link-and-restore session. Each test in the collection awaits Session first, so the barcode link
 * and SplashPage authentication run once and in that order. The tests then read the secure-storage
 * keys the link wrote, call modules through ApiProvider (including a forced token refresh), and
 * post a plant-state change over HTTP that must reach a rendered PlantStatus page.
 */
using System.Net;
using System.Reflection;
using System.Text;
using Bunit;
using Camera.MAUI;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using MudBlazor.Services;
using PhoneHost.Device;
using ZENLARIX.Api;
using ZENLARIX.Mobile;
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Mobile.DataAccess.MockApi;
using ZENLARIX.Mobile.NativeXaml;
using ZENLARIX.Mobile.Pages.Status;
using ZENLARIX.Mobile.Services;
using ZENLARIX.Mobile.Shared;
using ZENLARIX.Models;
using ZENLARIX.Models.Read;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Server;

namespace ZENLARIX.Server.Tests;

/// <summary>
/// The stand-in server on a free loopback port, and the app in live mode on the phone host's device stand-ins,
/// linked once through LoginPage and restored through SplashPage. Needs the certificate from make-cert.sh.
/// </summary>
public sealed class LiveApp : IAsyncLifetime
{
    /// <summary>
    /// Lazy, so LinkAndRestore runs once, for the first test that awaits Session, and every later
    /// test awaits the same Task. A faulted session stays faulted for the rest of the collection.
    /// </summary>
    private Lazy<Task> session;

    public WebApplication Server { get; private set; }

    public async Task InitializeAsync()
    {
        // Port 0 lets the system pick a free port, and after StartAsync Server.Urls holds the
        // address actually bound, which the tests read back. GetTempFileName gives each run a new
        // empty token file.
        Server = StandInServer.Build(["--urls", "https://127.0.0.1:0", "--TokenFile", Path.GetTempFileName()]);
        await Server.StartAsync();
        // The secure storage writes to a new temp JSON file, so every run starts with no stored
        // keys.
        Essentials.Install(new FileSecureStorage(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json")), new HostConnectivity(),
            new HostGeolocation(), new HostAppInfo(typeof(App).Assembly), new HostDeviceInfo(DevicePlatform.Android), () => true, action => action());
        // The instance is discarded; LinkAndRestore reaches it through Application.Current.
        _ = new App();
        session = new(LinkAndRestore);
    }

    public Task Session() => session.Value;

    /// <summary>
    /// LoginPage's camera view is private, so it is fetched by reflection and made to raise a
    /// barcode carrying the server's link text, as scanning would. SplashPage's private
    /// Authenticate is then invoked and awaited directly.
    /// </summary>
    private async Task LinkAndRestore()
    {
        var login = new LoginPage();
        Application.Current!.MainPage = login;
        ((CameraView)typeof(LoginPage).GetField("cameraView", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(login)!)
            .RaiseBarcodeDetected(StandInServer.DeviceLinkText(Server));
        // Polls because the switch to SplashPage need not have happened yet when
        // RaiseBarcodeDetected returns.
        var splash = await Until(() => Application.Current.MainPage as SplashPage);
        await (Task)typeof(SplashPage).GetMethod("Authenticate", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(splash, null)!;
    }

    /// <summary>
    /// Reads value up to 200 times, 50 ms apart (about 10 s), and stops at the first non-null
    /// result. One final read decides: non-null is returned and null throws TimeoutException.
    /// </summary>
    public static async Task<T> Until<T>(Func<T> value) where T : class
    {
        for (var i = 0; i < 200 && value() == null; i++)
            await Task.Delay(50);
        return value() ?? throw new TimeoutException();
    }

    public async Task DisposeAsync() => await Server.DisposeAsync();
}

/// <summary>
/// Every class in this collection shares one LiveApp, so the server and the session are set up
/// once.
/// </summary>
[CollectionDefinition(nameof(LiveApp))]
public class LiveAppCollection : ICollectionFixture<LiveApp>;

[Collection(nameof(LiveApp))]
public class LiveModeTests(LiveApp live)
{
    [Fact]
    public async Task Linking_stores_the_five_keys_and_the_restore_opens_MainPage()
    {
        await live.Session();

        // The loopback host and bound port, which the link must have stored as both the internal
        // and the external source.
        var address = new Uri(live.Server.Urls.First());
        Assert.NotEmpty(await SecureStorage.GetAsync("RefreshToken"));
        Assert.Equal(address.Host, await SecureStorage.GetAsync("InternalSource"));
        Assert.Equal(address.Port.ToString(), await SecureStorage.GetAsync("InternalPort"));
        Assert.Equal(address.Host, await SecureStorage.GetAsync("ExternalSource"));
        Assert.Equal(address.Port.ToString(), await SecureStorage.GetAsync("ExternalPort"));
        Assert.IsType<MainPage>(Application.Current!.MainPage);
    }

    [Fact]
    public async Task ApiProvider_gets_the_demo_module_answer_and_refreshes_a_stale_token_once()
    {
        await live.Session();
        var year = DateTime.Now.Year;

        // The expected identifier is what MockLoadModule returns locally for the same ID and year.
        var load = await ApiProvider.Get<ILoadModule>().LoadSingle(1, year);
        Assert.Equal((await new MockLoadModule().LoadSingle(1, year)).LoadIdentifier, load.LoadIdentifier);

        // A stale token answers 419: ApiProvider logs in again with its refresh token and repeats the call.
        var refreshed = 0;
        ApiProvider.AuthTokenRefresh += (_, _) => refreshed++;
        // Swaps in a token through the private static setter after the counter is subscribed, so
        // the refresh it causes is counted.
        typeof(ApiProvider).GetMethod("SetAuthToken", BindingFlags.Static | BindingFlags.NonPublic)!.Invoke(null, ["stale"]);
        Assert.NotEmpty(await ApiProvider.Get<IPlantModule>().Load(null, RetiredStatus.Active));
        // Exactly one refresh: the repeated call succeeds without a second login.
        Assert.Equal(1, refreshed);
    }

    [Fact]
    public async Task The_stand_in_answers_before_the_demo_module_and_a_call_neither_answers_is_501()
    {
        await live.Session();

        // The demo module throws on LoadMediaByGroupID: the stand-in keeps what SaveMedia stored.
        var group = await ApiProvider.Get<IMediaModule>().SaveMedia([new Media { Data = [1, 2, 3] }], true);
        // group!.Value requires SaveMedia to return a group ID, and Single requires exactly one
        // media item back.
        Assert.Equal([1, 2, 3], Assert.Single(await ApiProvider.Get<IMediaModule>().LoadMediaByGroupID(group!.Value)).Data);

        var error = await Assert.ThrowsAnyAsync<Exception>(() => ApiProvider.Get<IAreaModule>().LoadSingle(1));
        // The exception's status code is a non-public property, read by reflection.
        Assert.Equal(HttpStatusCode.NotImplemented, error.GetType().GetProperty("StatusCode", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(error));
    }

    [Fact]
    public async Task A_plant_state_change_reaches_PlantStatus_through_Realtime_and_Groups()
    {
        await live.Session();
        // Loose interop returns default results for any JS call instead of failing on unplanned
        // ones.
        await using var context = new BunitContext();
        context.JSInterop.Mode = JSRuntimeMode.Loose;
        context.Services.AddMudServices();
        context.Services.AddScoped<NavigationService>();
        // NotifyRefreshService is looked up by name in the app assembly and registered by its
        // runtime type.
        context.Services.AddScoped(typeof(App).Assembly.GetType("ZENLARIX.Mobile.Services.NotifyRefreshService")!);
        var layout = context.Render<MainLayout>(p => p.Add(l => l.Body, b =>
        {
            b.OpenComponent<PlantStatus>(0);
            b.CloseComponent();
        }));
        var page = layout.FindComponent<PlantStatus>();
        var groups = (List<IDisposable>)typeof(PlantStatus).GetField("_groups", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(page.Instance)!;
        // Waits until the page's private _groups list holds two entries, so the change is not
        // posted before the page has set up its group subscriptions.
        await LiveApp.Until(() => groups.Count == 2 ? groups : null);

        using var client = new HttpClient { BaseAddress = new Uri(live.Server.Urls.First()) };
        // Only the members that change, as the README's curl command posts them: the tank keeps its doors and products.
        var change = new StringContent("""{"TankStates":[{"ID":1,"Description":"Tank 1 (changed)"}]}""", Encoding.UTF8, "application/json");
        (await client.PostAsync($"/PlantState/{page.Instance.SelectedPlant.ID}", change)).EnsureSuccessStatusCode();

        // Re-checks on each render for up to ten seconds until the page's PlantState shows tank
        // 1's new description.
        page.WaitForAssertion(() => Assert.Equal("Tank 1 (changed)", page.Instance.PlantState.TankStates.Single(t => t.ID == 1).Description),
            TimeSpan.FromSeconds(10));
    }
}
