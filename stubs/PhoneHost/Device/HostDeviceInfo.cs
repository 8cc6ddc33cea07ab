// Stands in for the platform's device description behind MAUI's DeviceInfo: this machine, reported as the
// platform the host was started as (a Windows station by default, where the ShippingPro pages run).
using Microsoft.Maui.Devices;

namespace PhoneHost.Device;

public sealed class HostDeviceInfo(DevicePlatform platform) : IDeviceInfo
{
    public string Model => "PhoneHost";

    public string Manufacturer => "PhoneHost";

    public string Name => Environment.MachineName;

    public string VersionString => Environment.OSVersion.VersionString;

    public Version Version => Environment.OSVersion.Version;

    public DevicePlatform Platform => platform;

    public DeviceIdiom Idiom => platform == DevicePlatform.WinUI ? DeviceIdiom.Desktop : DeviceIdiom.Phone;

    public DeviceType DeviceType => DeviceType.Virtual;
}
