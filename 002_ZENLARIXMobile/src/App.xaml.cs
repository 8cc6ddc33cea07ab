/*
 * Shows a splash page at launch, stops the realtime connection on sleep and restarts it on resume
 * only after a stop has succeeded, swallowing any failure.
 */
using ZENLARIX.Mobile.DataAccess;
using ZENLARIX.Mobile.NativeXaml;

namespace ZENLARIX.Mobile
{
    public partial class App : Application
    {
        bool shouldReconnect = false;

        public App()
        {
            InitializeComponent();
            MainPage = new SplashPage();
        }

        protected override async void OnSleep()
        {
            try
            {
                await Realtime.Stop();
                // Set only after Stop completes, so a failed stop never triggers a restart.
                shouldReconnect = true;
            }
            catch (Exception)
            {

            }
        }

        protected override async void OnResume()
        {
            if (shouldReconnect)
            {
                try
                {
                    await Realtime.Start();
                }
                catch (Exception) { }
            }
        }
    }
}
