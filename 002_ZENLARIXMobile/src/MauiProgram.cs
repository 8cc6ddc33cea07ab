/*
 * Builds the MAUI app by registering the App root, the camera view and the font, then adding the
 * Blazor web view, MudBlazor, authorization and the app's own services to the container, and
 * returning the built app.
 */
using Camera.MAUI;
using ZENLARIX.Mobile.Services;
using Microsoft.AspNetCore.Components.Authorization;
using MudBlazor.Services;
using Microsoft.Extensions.DependencyInjection;

namespace ZENLARIX.Mobile;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .UseMauiCameraView()
            .ConfigureFonts(fonts =>
            {
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
            });

        builder.Services.AddMauiBlazorWebView();
        builder.Services.AddMudServices();

        builder.Services.AddAuthorizationCore();
        // Scoped, so components within one Blazor web view share a single authentication state
        // provider.
        builder.Services.AddScoped<AuthenticationStateProvider, CustomAuthenticationStateProvider>();

        builder.Services.AddScoped<NotifyRefreshService>();
        builder.Services.AddScoped<NavigationService>();
        // Transient, so each injection gets a new LocationService.
        builder.Services.AddTransient<LocationService>();

        return builder.Build();
    }
}
