// Stands in for the web view's service wiring: the services the app registered for its BlazorWebView
// (handed over by the web view stand-in), added to a Blazor host's services after its own, leaving out
// MAUI's and those the host already has.
using Microsoft.Extensions.DependencyInjection;

namespace PhoneHost.Platform;

public static class WebViewServices
{
    public static void AddTo(IServiceCollection host, IServiceProvider appServices, ICollection<Type> hostOwned)
    {
        foreach (var service in appServices.GetRequiredService<IMauiBlazorWebViewBuilder>().Services)
            if (!hostOwned.Contains(service.ServiceType) && service.ServiceType != typeof(IMauiBlazorWebViewBuilder)
                && !service.ServiceType.Assembly.GetName().Name!.StartsWith("Microsoft.Maui"))
                host.Add(service);
    }
}
