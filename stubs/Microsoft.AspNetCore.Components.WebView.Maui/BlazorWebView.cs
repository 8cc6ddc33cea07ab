// Stand-in for Microsoft.AspNetCore.Components.WebView.Maui's BlazorWebView: it renders nothing itself.
// It holds its host page and its root components, so that a host can render those root components
// (e.g. as a Blazor Server page) with the services AddMauiBlazorWebView hands over.
using System.Collections.ObjectModel;

namespace Microsoft.AspNetCore.Components.WebView.Maui;

public class BlazorWebView : View
{
    public string HostPage { get; set; }

    public RootComponentsCollection RootComponents { get; } = new();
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
