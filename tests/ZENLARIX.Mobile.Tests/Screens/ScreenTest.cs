using System.Text.RegularExpressions;
using Bunit;
using Camera.MAUI;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Maui.Devices;
using PhoneHost.Components;
using PhoneHost.Device;
using PhoneHost.Platform;
using Xunit;
using ZENLARIX.Mobile.NativeXaml;
using ZENLARIX.Mobile.Platforms.Windows.ShippingPro;

// The app keeps its session, pages and device services in statics, as a device has one of each.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZENLARIX.Mobile.Tests.Screens;

/// <summary>
/// The app's screens through Main (its router and layout) in demo mode, with the services MauiProgram
/// registered and the phone host's device stand-ins: the platform, GPS, secure storage and scanner.
/// </summary>
public abstract class ScreenTest : BunitContext, IAsyncLifetime
{
    // MudBlazor's services dispose only asynchronously.
    Task IAsyncLifetime.InitializeAsync() => Task.CompletedTask;

    async Task IAsyncLifetime.DisposeAsync() => await DisposeAsync();

    private static readonly PhonePlatform Platform;
    protected static readonly HostGeolocation Gps = new();
    protected static readonly SerialScanner Scanner = new();
    private static readonly FileSecureStorage Storage = new(Path.Combine(Path.GetTempPath(), $"zenlarix-screens-{Environment.ProcessId}.json"));

    static ScreenTest()
    {
        InstallDevice(() => true, action => action());
        // (locals: another thread must not wait for this static constructor)
        var (storage, port) = (Storage, Scanner.PortName);
        Task.Run(() => storage.SetAsync("COMPort", port)).Wait();
        // The station pages' scanner port opens here, before any scan: a code sent before it opens waits until the next one.
        Task.Run(BarcodeScanner.Open).Wait();
        // Demo mode as a user enters it: the login page's camera reads DEMO_USER, the splash page opens MainPage.
        Globals.IsDemo = false;
        Platform = PhonePlatform.Create();
        Platform.Start();
        var login = Platform.Window.Page;
        var camera = NativeView.Descendants(login).OfType<CameraView>().Single();
        Platform.LoadCameras(camera);
        NativeView.Descendants(login).OfType<Button>().Single(b => b.Text == BriteLor.Properties.Strings.ScanCode).SendClicked();
        camera.RaiseBarcodeDetected("DEMO_USER");
        SpinWait.SpinUntil(() => Platform.Window.Page is MainPage, 5000);
    }

    protected ScreenTest()
    {
        InstallDevice(() => Renderer.Dispatcher.CheckAccess(), action => Renderer.Dispatcher.InvokeAsync(action));
        JSInterop.Mode = JSRuntimeMode.Loose;
        // bUnit's AuthenticationStateProvider is a placeholder that the app's own replaces.
        WebViewServices.AddTo(Services, Platform.Services,
            Services.Select(d => d.ServiceType).Where(t => t != typeof(AuthenticationStateProvider)).ToHashSet());
        while (Application.Current!.MainPage!.Navigation.ModalStack.Count > 0)
            Application.Current.MainPage.Navigation.PopModalAsync();
    }

    private static void InstallDevice(Func<bool> isMainThread, Action<Action> onMainThread) =>
        Essentials.Install(Storage, new HostConnectivity(), Gps, new HostAppInfo(typeof(Main).Assembly),
            new HostDeviceInfo(DevicePlatform.WinUI), isMainThread, onMainThread);

    /// <summary>The web view's root component at a route.</summary>
    protected IRenderedComponent<Main> Screen(string route)
    {
        Services.GetRequiredService<NavigationManager>().NavigateTo(route);
        return Render<Main>();
    }

    /// <summary>Waits until the screen's text (its markup without tags) holds each text.</summary>
    protected static void Shows(IRenderedComponent<Main> screen, params string[] texts) =>
        screen.WaitForAssertion(() => Assert.All(texts, text => Assert.Contains(text, Text(screen))), TimeSpan.FromSeconds(10));

    private static string Text(IRenderedComponent<Main> screen) =>
        System.Net.WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(screen.Markup, "<[^>]+>", " "), @"\s+", " "));

    /// <summary>Opens the screen's n-th select (or autocomplete) and picks the item that shows the text.</summary>
    protected static void Pick(IRenderedComponent<Main> screen, int select, string item)
    {
        screen.WaitForAssertion(() => screen.FindAll(".mud-select input")[select].Click());
        screen.WaitForAssertion(() => screen.FindAll(".mud-list-item").First(e => e.TextContent.Contains(item)).Click());
    }

    /// <summary>The code the camera of the scan dialog the screen opened reads.</summary>
    protected void ScanWithCamera(IRenderedComponent<Main> screen, string code)
    {
        ScanDialog dialog = null;
        screen.WaitForAssertion(() => dialog = Assert.IsType<ScanDialog>(Application.Current!.MainPage!.Navigation.ModalStack.LastOrDefault()));
        var camera = NativeView.Descendants(dialog).OfType<CameraView>().Single();
        screen.InvokeAsync(() =>
        {
            Platform.LoadCameras(camera);
            camera.RaiseBarcodeDetected(code);
        }).Wait();
    }
}
