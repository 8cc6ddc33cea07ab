/*
 * Supplies device GPS positions to subscribers through the LocationChanged event. BeginPoll loops,
 * asking Geolocation for a best-accuracy fix about once a second and raising the event for each
 * non-null result until the token is cancelled. Errors end the loop and are reported as localized
 * text through the callback. GetCachedLocation separately returns the platform's last known
 * position, or null.
 */
using BriteLor.Properties;
using Microsoft.AspNetCore.Components.WebView;
using System.Threading;
using static Microsoft.Maui.ApplicationModel.Permissions;

namespace ZENLARIX.Mobile.Services
{
    public class LocationService
    {
        public const double AccuracyThresholdMeters = 6;

        public event EventHandler<GpsLocationChangedEventArgs> LocationChanged;

        /// <summary>
        /// Because it is async void, callers cannot await it; the method returns to them at its
        /// first await. The catch blocks below take every exception the loop throws.
        /// </summary>
        public async void BeginPoll(Action<string> errorCallback, CancellationToken token)
        {
            try
            {
                // The token is checked only here and is not passed to the request or the delay, so
                // a cancellation takes effect only after the current request and its one-second
                // wait.
                while (!token.IsCancellationRequested)
                {
                    var location = await Geolocation.GetLocationAsync(
                        new GeolocationRequest(GeolocationAccuracy.Best));

                    if (location != null)
                        LocationChanged?.Invoke(this, new GpsLocationChangedEventArgs(location));

                    await Task.Delay(1000);
                }
            }
            catch (FeatureNotSupportedException fnsEx)
            {
                // Each platform failure maps to its own message. Any exception ends polling, so
                // BeginPoll must be called again to resume.
                errorCallback.Invoke(Strings.ThisFeatureIsNotSupportedOnThisDevice);
            }
            catch (FeatureNotEnabledException fneEx)
            {
                errorCallback.Invoke(Strings.ThisFeatureIsNotEnabledOnThisDevice);
            }
            catch (PermissionException pEx)
            {
                errorCallback.Invoke(Strings.ThisFeatureRequiresLocationPermissionsToFunction);
            }
            catch(TaskCanceledException){
            }
            catch (Exception ex)
            {
                errorCallback.Invoke(Strings.ErrorOccurred);
            }
        }

        /// <summary>
        /// Drops null fixes and fixes the platform flags as reduced accuracy before forwarding
        /// them.
        /// </summary>
        private void Geolocation_LocationChanged(object? sender, GeolocationLocationChangedEventArgs e)
        {
            //collect data every time location changes if the new data is not unknown
            if (e.Location != null && !e.Location.ReducedAccuracy)
            {
                LocationChanged?.Invoke(this, new GpsLocationChangedEventArgs(e.Location));
            }
        }

        /// <summary>
        /// Returns null both when no position is cached and when the lookup throws, so callers
        /// cannot tell the two cases apart.
        /// </summary>
        public async Task<Location?> GetCachedLocation()
        {
            try
            {
                var lastKnownLocation = await Geolocation.Default.GetLastKnownLocationAsync();
                if (lastKnownLocation != null)
                {
                    return lastKnownLocation;
                }
            }
            catch (FeatureNotSupportedException fnsEx)
            {
            }
            catch (FeatureNotEnabledException fneEx)
            {
            }
            catch (PermissionException pEx)
            {
            }
            catch (Exception ex)
            {
            }

            return null;
        }
    }
}
