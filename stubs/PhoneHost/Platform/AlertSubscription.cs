// Stands in for the platform's alert presenter, the subscription a window's alert manager gets from its
// platform handler: DisplayAlert's arguments go to the phone screen, which shows them and completes them.
using System.Reflection;
using Microsoft.Maui.Controls.Internals;
using MauiWindow = Microsoft.Maui.Controls.Window;

namespace PhoneHost.Platform;

public class AlertSubscription : DispatchProxy
{
    private PhonePlatform platform;

    internal static void Attach(MauiWindow window, PhonePlatform platform)
    {
        const BindingFlags instance = BindingFlags.Instance | BindingFlags.NonPublic;
        var manager = typeof(MauiWindow).GetProperty("AlertManager", instance)!.GetValue(window)!;
        var subscription = manager.GetType().Assembly.GetType("Microsoft.Maui.Controls.Platform.IAlertManagerSubscription", true)!;
        var proxy = (AlertSubscription)Create(subscription, typeof(AlertSubscription));
        proxy.platform = platform;
        manager.GetType().GetField("_subscription", instance)!.SetValue(manager, proxy);
    }

    protected override object Invoke(MethodInfo targetMethod, object[] args)
    {
        if (targetMethod!.Name == "OnAlertRequested")
            platform.Show((AlertArguments)args![1]);
        return null;
    }
}
