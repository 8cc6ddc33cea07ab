// Stands in for the platform's UI-thread dispatcher behind MAUI's Dispatcher (what bindings and
// Application.Dispatcher use): it dispatches onto the phone's main thread.
using Microsoft.Maui.Dispatching;

namespace PhoneHost.Platform;

/// <summary>
/// Sends dispatched actions and timer ticks through PhonePlatform.BeginInvokeOnMainThread; delayed
/// dispatch waits on Task.Delay first, and a one-shot timer stops before its Tick.
/// </summary>
public sealed class HostDispatcher : IDispatcher, IDispatcherProvider
{
    public IDispatcher GetForCurrentThread() => this;

    public bool IsDispatchRequired => !PhonePlatform.IsMainThread();

    public bool Dispatch(Action action)
    {
        PhonePlatform.BeginInvokeOnMainThread(action);
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        Task.Delay(delay).ContinueWith(_ => Dispatch(action));
        return true;
    }

    public IDispatcherTimer CreateTimer() => new Timer(this);

    private sealed class Timer(HostDispatcher dispatcher) : IDispatcherTimer
    {
        private System.Threading.Timer timer;

        public TimeSpan Interval { get; set; }

        public bool IsRepeating { get; set; } = true;

        public bool IsRunning => timer != null;

        public event EventHandler Tick;

        public void Start()
        {
            Stop();
            timer = new System.Threading.Timer(_ => dispatcher.Dispatch(() =>
            {
                if (!IsRepeating)
                    Stop();
                Tick?.Invoke(this, EventArgs.Empty);
            }), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
        }

        public void Stop()
        {
            timer?.Dispose();
            timer = null;
        }
    }
}
