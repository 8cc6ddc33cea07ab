// Stands in for the platform's network state behind MAUI's Connectivity: the device is on WiFi with internet.
using Microsoft.Maui.Networking;

namespace PhoneHost.Device;

public sealed class HostConnectivity : IConnectivity
{
    public IEnumerable<ConnectionProfile> ConnectionProfiles => [ConnectionProfile.WiFi];

    public NetworkAccess NetworkAccess => NetworkAccess.Internet;

    public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged { add { } remove { } }
}
