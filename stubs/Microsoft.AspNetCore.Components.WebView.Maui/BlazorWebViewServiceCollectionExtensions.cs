// Stand-in for Microsoft.AspNetCore.Components.WebView.Maui's AddMauiBlazorWebView, which registers the
// web view's platform handler and services; there is no platform handler here.
namespace Microsoft.Extensions.DependencyInjection;

public interface IMauiBlazorWebViewBuilder
{
    IServiceCollection Services { get; }
}

public static class BlazorWebViewServiceCollectionExtensions
{
    public static IMauiBlazorWebViewBuilder AddMauiBlazorWebView(this IServiceCollection services)
    {
        var builder = new MauiBlazorWebViewBuilder(services);
        // Lets a host that renders the web view's root components find the services the app registered.
        services.AddSingleton<IMauiBlazorWebViewBuilder>(builder);
        return builder;
    }

    private sealed class MauiBlazorWebViewBuilder(IServiceCollection services) : IMauiBlazorWebViewBuilder
    {
        public IServiceCollection Services { get; } = services;
    }
}
