/*
 * Android entry point that hands MAUI startup to MauiProgram.CreateMauiApp.
 */
using Android.App;
using Android.Runtime;
using ZENLARIX.Mobile;
using Microsoft.Maui.Hosting;

namespace ZENLARIX.Mobile
{
    [Application]
    public class MainApplication : MauiApplication
    {
        /// <summary>
        /// Handle constructor lets the Android runtime instantiate this class.
        /// </summary>
        public MainApplication(nint handle, JniHandleOwnership ownership) : base(handle, ownership) { }

        protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
    }
}
