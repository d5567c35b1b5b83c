namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Handlers;

/// <summary>
/// Raises <see cref="RefreshRequested"/> every few seconds while polling is relevant. Ticks come
/// from a thread-pool timer, so handlers must marshal to the UI thread themselves.
/// </summary>
public sealed class JobStatePoller : IDisposable
{
    private readonly Func<bool> _isPollingRelevant;
    private readonly object _sync = new();
    private Timer? _timer;
    private int _intervalSeconds;
    private bool _isDisposed;

    /// <param name="isPollingRelevant">Asked on every tick; a tick is dropped while it is false.</param>
    public JobStatePoller(Func<bool> isPollingRelevant)
    {
        _isPollingRelevant = isPollingRelevant;
    }

    public event EventHandler? RefreshRequested;

    /// <summary>
    /// Starts polling, or restarts it when the interval differs from the running one; the same
    /// interval keeps the running timer, so repeated calls do not push the next tick back.
    /// Intervals below one second count as one second.
    /// </summary>
    public void Start(int seconds)
    {
        lock (_sync)
        {
            if (_isDisposed || (_timer != null && _intervalSeconds == seconds))
            {
                return;
            }

            _timer?.Dispose();
            _intervalSeconds = seconds;
            var period = TimeSpan.FromSeconds(Math.Max(1, seconds));
            _timer = new Timer(_ => OnTick(), null, period, period);
        }
    }

    public void Stop()
    {
        lock (_sync)
        {
            _timer?.Dispose();
            _timer = null;
        }
    }

    public void Dispose()
    {
        lock (_sync)
        {
            // Later Start calls, e.g. from a refresh still running, are ignored.
            _isDisposed = true;
            Stop();
        }
    }

    private void OnTick()
    {
        if (_isPollingRelevant())
        {
            RefreshRequested?.Invoke(this, EventArgs.Empty);
        }
    }
}
