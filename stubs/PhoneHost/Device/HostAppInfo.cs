// Stands in for the platform's package information behind MAUI's AppInfo: name and version of the app assembly.
using System.Reflection;
using Microsoft.Maui.ApplicationModel;

namespace PhoneHost.Device;

public sealed class HostAppInfo(Assembly app) : IAppInfo
{
    public string PackageName => app.GetName().Name;

    public string Name => app.GetName().Name;

    public string VersionString => Version.ToString();

    public Version Version => app.GetName().Version;

    public string BuildString => Version.Build.ToString();

    public void ShowSettingsUI()
    {
    }

    public AppTheme RequestedTheme => AppTheme.Light;

    public AppPackagingModel PackagingModel => AppPackagingModel.Unpackaged;

    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
}
