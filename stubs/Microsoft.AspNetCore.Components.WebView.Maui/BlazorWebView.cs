// Stand-in for Microsoft.AspNetCore.Components.WebView.Maui's BlazorWebView: it renders nothing itself.
// It holds its host page, its root components and the app's services, so that a host can render those
// root components with those services (e.g. as a Blazor Server page).
using System.Collections.ObjectModel;

namespace Microsoft.AspNetCore.Components.WebView.Maui;

public class BlazorWebView : View
{
    public string HostPage { get; set; }

    public string StartPath { get; set; } = "/";

    public RootComponentsCollection RootComponents { get; } = new();

    /// <summary>
    /// The app's services. On a device the web view's handler takes them from its MAUI context; here the
    /// web view takes them from the running platform application when it is created, or is given them.
    /// </summary>
    public IServiceProvider Services { get; set; } = IPlatformApplication.Current?.Services;
}

public class RootComponentsCollection : ObservableCollection<RootComponent>
{
}

public class RootComponent
{
    public string Selector { get; set; }

    public Type ComponentType { get; set; }

    public IDictionary<string, object> Parameters { get; set; }
}
