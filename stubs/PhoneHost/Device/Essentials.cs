// Stands in for the platform side of MAUI Essentials: installs the device stand-ins through the hooks MAUI
// has for them (the internal SetDefault/SetCurrent a platform build fills, and MainThread's custom
// implementation), since plain net10.0 leaves them unimplemented.
using System.Reflection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace PhoneHost.Device;

public static class Essentials
{
    public static void Install(ISecureStorage secureStorage, IConnectivity connectivity, IGeolocation geolocation,
        IAppInfo appInfo, IDeviceInfo deviceInfo, Func<bool> isMainThread, Action<Action> beginInvokeOnMainThread)
    {
        Hook(typeof(SecureStorage), "SetDefault", secureStorage);
        Hook(typeof(Connectivity), "SetCurrent", connectivity);
        Hook(typeof(Geolocation), "SetDefault", geolocation);
        Hook(typeof(AppInfo), "SetCurrent", appInfo);
        Hook(typeof(DeviceInfo), "SetCurrent", deviceInfo);
        Hook(typeof(MainThread), "SetCustomImplementation", isMainThread, beginInvokeOnMainThread);
    }

    private static void Hook(Type essential, string method, params object[] args) =>
        essential.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)!.Invoke(null, args);
}
