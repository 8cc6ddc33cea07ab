/*
 * Android launcher activity hosting the MAUI app; the listed configuration changes, such as
 * rotation, don't restart it.
 */
using Android.App;
using Android.Content.PM;

namespace ZENLARIX.Mobile;

[Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density)]
public class MainActivity : MauiAppCompatActivity {
}
