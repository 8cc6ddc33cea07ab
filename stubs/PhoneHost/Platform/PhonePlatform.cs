// Stands in for the MAUI platform application (MauiApplication on Android, the WinUI application on
// Windows): it builds the app through MauiProgram.CreateMauiApp(), resolves its Application, opens its
// window (whose page and modal stack the phone screen shows), answers its alerts and keeps its main
// thread: the dispatcher of the browser circuit showing the phone, as a web view's dispatcher is the UI thread.
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Controls.Internals;
using ZENLARIX.Mobile;
using MauiWindow = Microsoft.Maui.Controls.Window;

namespace PhoneHost.Platform;

public sealed class PhonePlatform : IPlatformApplication
{
    private static readonly List<MainThreadEntry> mainThreads = [];
    private readonly ConditionalWeakTable<BindableObject, object> tracked = new();
    private readonly ConditionalWeakTable<ImageSource, string> imageUrls = new();
    private readonly ConditionalWeakTable<Camera.MAUI.CameraView, object> camerasLoaded = new();

    public static PhonePlatform Current { get; private set; }

    public MauiApp MauiApp { get; }

    public IServiceProvider Services => MauiApp.Services;

    public IApplication Application { get; private set; }

    public MauiWindow Window { get; private set; }

    /// <summary>Alerts the app's pages raised (DisplayAlert), oldest first, until the user answers them.</summary>
    public List<AlertArguments> Alerts { get; } = [];

    /// <summary>Raised when the window's page or modal stack, or anything shown on them, changes.</summary>
    public event Action Changed;

    private PhonePlatform(MauiApp mauiApp) => MauiApp = mauiApp;

    /// <summary>Builds the app as the platform does at launch; its window opens with <see cref="Start"/>.</summary>
    public static PhonePlatform Create()
    {
        DispatcherProvider.SetCurrent(new HostDispatcher());
        Current = new PhonePlatform(MauiProgram.CreateMauiApp());
        IPlatformApplication.Current = Current;
        return Current;
    }

    public void Start()
    {
        Application = Services.GetRequiredService<IApplication>();
        // The platform opens the window on its main thread, and the pages' first events (Loaded) continue
        // from its loop once the window is open: what their handlers await resumes after CreateWindow.
        var loop = new StartupLoop();
        var previous = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(loop);
        try
        {
            Window = (MauiWindow)Application.CreateWindow(null);
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(previous);
        }
        loop.Run();
        Window.PropertyChanged += (_, _) => OnChanged();
        Window.ModalPushed += (_, _) => OnChanged();
        Window.ModalPopped += (_, _) => OnChanged();
    }

    /// <summary>The page on top: the last modal page, else the window's page.</summary>
    public Page TopPage => Window.Navigation.ModalStack.LastOrDefault() ?? Window.Page;

    public void OnChanged() => Changed?.Invoke();

    /// <summary>Watches an element shown on the screen, so that its changes redraw the screen.</summary>
    public void Track(BindableObject element)
    {
        lock (tracked)
        {
            if (tracked.TryGetValue(element, out _))
                return;
            tracked.Add(element, null);
        }
        element.PropertyChanged += (_, _) => OnChanged();
    }

    /// <summary>
    /// What the platform does for a page it puts on screen: it gives the page its platform view, which
    /// subscribes the window's alerts again (a page change drops them) and enables the page (running what
    /// it held back until then, e.g. its alerts).
    /// </summary>
    public void PutOnScreen(Page page)
    {
        var enabled = typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)!;
        if (page != null && !(bool)enabled.GetValue(page)!)
        {
            AlertSubscription.Attach(Window, this);
            enabled.SetValue(page, true);
        }
    }

    /// <summary>
    /// What the platform's camera handler does once the view is on screen: it finds the device's cameras
    /// (here one, fed by the host's text box and file picker) and raises CamerasLoaded.
    /// </summary>
    public void LoadCameras(Camera.MAUI.CameraView camera)
    {
        lock (camerasLoaded)
        {
            if (camerasLoaded.TryGetValue(camera, out _))
                return;
            camerasLoaded.Add(camera, null);
        }
        camera.Cameras.Add(new Camera.MAUI.CameraInfo { Name = "PhoneHost camera", DeviceId = "phonehost" });
        camera.RaiseCamerasLoaded();
    }

    /// <summary>A URL for an image source: the app's images by file name, a stream as a data URL once read.</summary>
    public string ImageUrl(ImageSource source)
    {
        switch (source)
        {
            case FileImageSource file:
                return "_phone/images/" + file.File;
            case StreamImageSource stream:
                lock (imageUrls)
                {
                    if (imageUrls.TryGetValue(source, out var url))
                        return url;
                    imageUrls.Add(source, null);
                }
                _ = ReadImage(stream);
                return null;
            default:
                return null;
        }
    }

    private async Task ReadImage(StreamImageSource source)
    {
        using var stream = await source.Stream(CancellationToken.None);
        using var bytes = new MemoryStream();
        await stream.CopyToAsync(bytes);
        lock (imageUrls)
            imageUrls.AddOrUpdate(source, "data:image;base64," + Convert.ToBase64String(bytes.ToArray()));
        OnChanged();
    }

    public void Answer(AlertArguments alert, bool accepted)
    {
        lock (Alerts)
            Alerts.Remove(alert);
        alert.SetResult(accepted);
        OnChanged();
    }

    internal void Show(AlertArguments alert)
    {
        lock (Alerts)
            Alerts.Add(alert);
        OnChanged();
    }

    // The main thread: that of the latest circuit showing the phone (its renderer's synchronization context,
    // entered through its dispatcher); before any, the caller's thread.

    private sealed record MainThreadEntry(SynchronizationContext Context, Func<Action, Task> Invoke);

    public static IDisposable AttachMainThread(SynchronizationContext context, Func<Action, Task> invoke)
    {
        var entry = new MainThreadEntry(context, invoke);
        lock (mainThreads)
            mainThreads.Add(entry);
        return new Detach(entry);
    }

    private static MainThreadEntry MainThread
    {
        get
        {
            lock (mainThreads)
                return mainThreads.LastOrDefault();
        }
    }

    public static bool IsMainThread() => MainThread is not { } main || SynchronizationContext.Current == main.Context;

    public static void BeginInvokeOnMainThread(Action action)
    {
        if (MainThread is not { } main)
            action();
        else
            main.Invoke(action).ContinueWith(t => Console.Error.WriteLine(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
    }

    private sealed class Detach(MainThreadEntry entry) : IDisposable
    {
        public void Dispose()
        {
            lock (mainThreads)
                mainThreads.Remove(entry);
        }
    }

    /// <summary>The main thread's loop at launch: work posted to it runs in <see cref="Run"/>, afterwards on the pool.</summary>
    private sealed class StartupLoop : SynchronizationContext
    {
        private readonly Queue<(SendOrPostCallback, object)> queue = new();
        private bool done;

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (queue)
            {
                if (!done)
                {
                    queue.Enqueue((d, state));
                    return;
                }
            }
            ThreadPool.QueueUserWorkItem(_ => d(state));
        }

        public void Run()
        {
            var previous = Current;
            SetSynchronizationContext(this);
            try
            {
                while (true)
                {
                    (SendOrPostCallback d, object state) item;
                    lock (queue)
                    {
                        if (!queue.TryDequeue(out item))
                        {
                            done = true;
                            return;
                        }
                    }
                    item.d(item.state);
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }
    }
}
