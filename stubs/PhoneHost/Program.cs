// Stands in for the phone (or Windows station) and its web view: it installs the device services, starts
// ZENLARIX.Mobile through its own MauiProgram and App as the platform would, and serves the phone's screen
// (the window's native pages, or MainPage's web view with its root components) as a Blazor Server page.
using Microsoft.Extensions.FileProviders;
using Microsoft.Maui.Devices;
using PhoneHost.Components;
using PhoneHost.Device;
using PhoneHost.Platform;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseStaticWebAssets();
builder.Logging.AddFilter("Microsoft", LogLevel.Warning);

// The device: --Platform=WinUI (a ShippingPro station, the default) or Android; --SecureStorage=<file>.
var storage = new FileSecureStorage(builder.Configuration["SecureStorage"] ?? Path.Combine(
    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZENLARIX.PhoneHost", "secure-storage.json"));
var geolocation = new HostGeolocation();
var scanner = new SerialScanner();
Essentials.Install(storage, new HostConnectivity(), geolocation, new HostAppInfo(typeof(ZENLARIX.Mobile.MauiProgram).Assembly),
    new HostDeviceInfo(DevicePlatform.Create(builder.Configuration["Platform"] ?? "WinUI")),
    PhonePlatform.IsMainThread, PhonePlatform.BeginInvokeOnMainThread);
// The scanner is plugged into the station: its port is the COM port the app's settings keep, unless one
// that exists is set there.
if (!File.Exists(await storage.GetAsync("COMPort") ?? ""))
    await storage.SetAsync("COMPort", scanner.PortName);

var platform = PhonePlatform.Create();

// The web view's services: those the app registered, after the Blazor Server ones.
var hostServices = builder.Services.Select(d => d.ServiceType).ToHashSet();
builder.Services.AddRazorComponents().AddInteractiveServerComponents();
WebViewServices.AddTo(builder.Services, platform.Services, hostServices);
builder.Services.AddSingleton(storage).AddSingleton(geolocation).AddSingleton(scanner).AddSingleton(platform);

var app = builder.Build();
platform.Start();

app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.Combine(AppContext.BaseDirectory, "phone-images")),
    RequestPath = "/_phone/images"
});
// The web view serves the app's wwwroot at its root (index.html names css/app.css, js/…).
var webRoot = app.Environment.WebRootFileProvider;
app.Use((context, next) =>
{
    var appFile = "_content/ZENLARIX.Mobile" + context.Request.Path;
    if (context.Request.Path.HasValue && webRoot.GetFileInfo(appFile).Exists)
        context.Request.Path = "/" + appFile;
    return next();
});
app.UseRouting();
app.UseStaticFiles();
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();

app.Lifetime.ApplicationStarted.Register(() =>
    Console.WriteLine($"PhoneHost: open {string.Join(", ", app.Urls)} ; secure storage {storage.Path} ; scanner port {scanner.PortName}"));
app.Run();
