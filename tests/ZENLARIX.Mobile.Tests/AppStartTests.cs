/*
 * Starts the app in demo mode and follows it from the splash page to the main page. Invoking the
 * splash page's private Authenticate method fills the global user, session, site and crop-year
 * values with demo data. It then sets the current main page to one hosting a Blazor web view,
 * whose single root component, Main, is mounted at #app.
 */
using Xunit;
using System.Reflection;
using Microsoft.AspNetCore.Components.WebView.Maui;
using ZENLARIX.Mobile.NativeXaml;

namespace ZENLARIX.Mobile.Tests;

public class AppStartTests
{
    [Fact]
    public async Task App_starts_on_SplashPage_which_in_demo_mode_fills_Globals_and_opens_MainPage_hosting_Main()
    {
        // This is set before App is built, so the splash page takes the demo path.
        Globals.IsDemo = true;
        var app = new App();
        var splash = Assert.IsType<SplashPage>(app.MainPage);

        // The splash page starts on Loaded, which only a platform raises.
        await (Task)typeof(SplashPage).GetMethod("Authenticate", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(splash, null)!;

        Assert.Equal("DEMO USER", Globals.User.Username);
        Assert.True(Globals.User.IsAdministrator);
        Assert.Equal("DEMO USER", Globals.SessionInfo.Username);
        Assert.Equal("LB", Globals.DefaultWeightUnit);
        Assert.Equal(1, Globals.SiteID);
        // Both crop years follow the clock, so they are compared with the current year rather than
        // a fixed number.
        Assert.Equal(DateTime.Now.Year, Globals.CropYear);
        Assert.Equal(DateTime.Now.Year, Globals.CurrentServerCropYear);
        Assert.Equal(1, Globals.HullerID);
        Assert.Equal("DEMO HULLER", Globals.HullerName);

        // The new page is read from Application.Current, because authentication replaced the main
        // page after the splash page was checked.
        var mainPage = Assert.IsType<MainPage>(Application.Current!.MainPage);
        var webView = Assert.IsType<BlazorWebView>(mainPage.Content);
        Assert.Equal("wwwroot/index.html", webView.HostPage);
        var root = Assert.Single(webView.RootComponents);
        Assert.Equal("#app", root.Selector);
        Assert.Equal(typeof(Main), root.ComponentType);
    }
}
