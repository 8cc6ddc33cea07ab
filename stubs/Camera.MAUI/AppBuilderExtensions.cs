// Stand-in for Camera.MAUI's builder extension, which registers the platform camera handlers; there are none here.
namespace Camera.MAUI;

public static class AppBuilderExtensions
{
    public static MauiAppBuilder UseMauiCameraView(this MauiAppBuilder builder) => builder;
}
