/*
 * Carries a device's new location as the read-only payload of a location-changed event.
 */
namespace ZENLARIX.Mobile.Services
{
    public class GpsLocationChangedEventArgs(Microsoft.Maui.Devices.Sensors.Location location) : EventArgs
    {
        public Microsoft.Maui.Devices.Sensors.Location Location { get; } = location;
    }
}
