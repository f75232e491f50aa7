/*
 * Checks how handlers on the measurement's events map to sinks on the server's connection point.
 * Removing one handler drops only its own sink. Each add needs its own remove, and removing a
 * handler that is not attached does nothing. Disposing the server stops every one of the four
 * events.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using TM_DUT_OUTPUT_Lib;
using Xunit;
using static MeasurementTests;

// The last removal of a handler releases the connection point through COM, which Linux lacks, so
// each test here keeps one handler added.
public class EventProviderTests
{
    [Fact]
    public void RemovingOneOfTwoHandlersUnadvisesOnlyItsSink()
    {
        var device = Device();
        var measurement = Ready(device);
        int removed = 0, kept = 0;
        _ItmMeasureDUTOutputEvents_OnMeasurementCompleteEventHandler first = _ => removed++, second = _ => kept++;
        measurement.OnMeasurementComplete += first;
        measurement.OnMeasurementComplete += second;
        measurement.OnMeasurementComplete -= first;
        measurement.SynchronousRun();

        // Unadvise of cookie 1 throwing shows that the removal had already released that sink.
        Assert.Equal((0, 1), (removed, kept));
        Assert.Throws<COMException>(() => ((IConnectionPoint)device).Unadvise(1));
    }

    [Fact]
    public void EachAddNeedsItsOwnRemoveAndUnknownRemovesDoNothing()
    {
        var measurement = Ready(Device());
        int twice = 0, kept = 0;
        _ItmMeasureDUTOutputEvents_OnMeasurementStateEventHandler handler = _ => twice++;
        // Removing a handler that was never added, here and with the new lambda below, changes
        // nothing.
        measurement.OnMeasurementState -= handler;
        measurement.OnMeasurementState += _ => kept++;
        measurement.OnMeasurementState += handler;
        measurement.OnMeasurementState += handler;
        measurement.OnMeasurementState -= _ => { };
        measurement.SynchronousRun();
        // Each run raises OnMeasurementState twice, so the handler added twice counts 4 and the
        // other counts 2; one removal leaves one copy, giving (6, 4), and a second leaves none,
        // giving (6, 6).
        Assert.Equal((4, 2), (twice, kept));

        measurement.OnMeasurementState -= handler;
        measurement.SynchronousRun();
        Assert.Equal((6, 4), (twice, kept));

        measurement.OnMeasurementState -= handler;
        measurement.SynchronousRun();
        Assert.Equal((6, 6), (twice, kept));
    }

    [Fact]
    public void DisposeUnadvisesTheSinksOfEveryEvent()
    {
        var device = Device();
        var measurement = Ready(device);
        int calls = 0;
        measurement.OnMeasurementComplete += _ => calls++;
        measurement.OnMeasDataAvailable += _ => calls++;
        measurement.OnMeasurementState += _ => calls++;
        measurement.OnMeasurementProgress += (_, _, _) => calls++;
        device.Dispose();
        measurement.SynchronousRun();
        Assert.Equal(0, calls);
    }
}
