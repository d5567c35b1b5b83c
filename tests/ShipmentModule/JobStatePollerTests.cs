/*
 * Checks that `JobStatePoller` raises `RefreshRequested` on an interval given in seconds, and only
 * while its predicate returns true. A second `Start` replaces a running interval, `Stop` ends the
 * events, and `Start` after `Dispose` raises none. Handlers count ticks with `Interlocked`, and
 * the delays leave room for at least one one-second interval.
 */
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Handlers;

namespace RenneLin.Desktop.Tests.ShipmentModule;

public class JobStatePollerTests
{
    [Fact]
    public async Task Raises_only_while_polling_is_relevant()
    {
        var relevant = false;
        var ticks = 0;
        using var poller = new JobStatePoller(() => relevant);
        poller.RefreshRequested += (_, _) => Interlocked.Increment(ref ticks);

        poller.Start(1);
        // 1.6 seconds span more than one interval, yet no event may fire while the predicate is
        // false.
        await Task.Delay(1600);
        Assert.Equal(0, ticks);

        relevant = true;
        await Task.Delay(1200);
        Assert.True(ticks >= 1);
    }

    [Fact]
    public async Task Start_with_a_new_interval_restarts_and_stop_ends_the_ticks()
    {
        var ticks = 0;
        using var poller = new JobStatePoller(() => true);
        poller.RefreshRequested += (_, _) => Interlocked.Increment(ref ticks);

        poller.Start(60);
        // If the 60-second interval were kept, no tick could arrive within the 1.5 seconds below.
        poller.Start(1);
        await Task.Delay(1500);
        Assert.True(ticks >= 1);

        poller.Stop();
        // The count is taken right after `Stop`; it must not grow over the next 1.5 seconds.
        var afterStop = ticks;
        await Task.Delay(1500);
        Assert.Equal(afterStop, ticks);
    }

    [Fact]
    public async Task Start_after_dispose_does_nothing()
    {
        var ticks = 0;
        var poller = new JobStatePoller(() => true);
        poller.RefreshRequested += (_, _) => Interlocked.Increment(ref ticks);

        poller.Dispose();
        poller.Start(1);
        await Task.Delay(1500);
        Assert.Equal(0, ticks);
    }
}
