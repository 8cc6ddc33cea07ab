// Stands in for the platform's GPS behind MAUI's Geolocation: it reports the fix set in the host
// (by default the demo load's stockpile), time-stamped now, as a receiver holding a fix would.
using Microsoft.Maui.Devices.Sensors;

namespace PhoneHost.Device;

public sealed class HostGeolocation : IGeolocation
{
    public double Latitude { get; set; } = 36.847;

    public double Longitude { get; set; } = -119.798;

    /// <summary>Horizontal accuracy in metres.</summary>
    public double Accuracy { get; set; } = 3;

    private Location Fix() => new(Latitude, Longitude, DateTimeOffset.Now) { Accuracy = Accuracy };

    public Task<Location> GetLastKnownLocationAsync() => Task.FromResult(Fix());

    public Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken) => Task.FromResult(Fix());

    public bool IsListeningForeground => false;

    public bool IsEnabled => true;

    public event EventHandler<GeolocationLocationChangedEventArgs> LocationChanged { add { } remove { } }

    public event EventHandler<GeolocationListeningFailedEventArgs> ListeningFailed { add { } remove { } }

    public Task<bool> StartListeningForegroundAsync(GeolocationListeningRequest request) => Task.FromResult(false);

    public void StopListeningForeground()
    {
    }
}
