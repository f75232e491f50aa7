/*
 * xUnit tests that drive a MeasureDUTOutputServer stub through the MeasureDUTOutput interface, as
 * a COM client would. Device builds a fresh server with one clock port and one data port of two
 * terminals, and Ready puts it through the setup each run needs. Most tests then run a sweep and
 * check results, pass/fail limits, events, saving and loading, export, clipboard edits and dialog
 * calls against numbers that follow from the constants below. Failures surface as COMException,
 * and the server keeps the text and code for GetLastMeasError.
 */
using System.Runtime.InteropServices;
using Stubs;
using TM_DUT_OUTPUT_Lib;
using Xunit;

public class MeasurementTests
{
    /// <summary>
    /// One unit interval is Period, 1 ns, so a value of 0.25 in UnitInterval units reads back as
    /// 0.25 ns. Resolution is the 0.03 ns sweep step.
    /// </summary>
    internal const double Period = 1e-9, Resolution = 0.03e-9;
    /// <summary>
    /// Clock and Data are port ids, and D0 and D1 are terminal ids within the data port. They are
    /// ids, not positions: index 1 maps to the second port, id 2.
    /// </summary>
    internal const short Clock = 1, Data = 2, D0 = 1, D1 = 2;
    /// <summary>
    /// Absolute tolerance in seconds for comparing nanosecond-scale doubles.
    /// </summary>
    const double Tolerance = 1e-15;

    // A clock port and a data port whose outputs change 0.3 ns and 0.45 ns after the clock, ±0.05 ns.
    internal static MeasureDUTOutputServer Device() => new(Period, ["Analyzer"], ["Generator"],
        new Port("CLK", new Terminal("CK", 0.1e-9, 0)),
        new Port("DATA", new Terminal("D0", 0.4e-9, 0.1e-9), new Terminal("D1", 0.55e-9, 0.1e-9)));

    /// <summary>
    /// Sets up a measurement for a run. The measurement is created on the analyzer named in Device,
    /// the data port is marked involved because ports start out uninvolved, and its clock is bound.
    /// Without the clock binding, Download throws. Returns the same object so it can wrap Device().
    /// </summary>
    internal static MeasureDUTOutput Ready(MeasureDUTOutput measurement)
    {
        measurement.CreateMeasurement("local", "", "Analyzer", "", "", 0);
        measurement.SetPortInvolved(Data, true);
        measurement.SetClockTerminal(Data, Clock, 1, ClockEdgeEnums.EdgePositive);
        measurement.SetTimingResolution(Resolution, TimingUnitEnums.Seconds);
        return measurement;
    }

    /// <summary>
    /// Reads the point count for one data-port terminal, which DataAvailable returns through its
    /// ref argument.
    /// </summary>
    static int Count(MeasureDUTOutput measurement, short term)
    {
        int items = 0;
        measurement.DataAvailable(Data, term, ref items);
        return items;
    }

    [Fact]
    public void CreatingKeepsAndClearsTheLastError()
    {
        MeasureDUTOutput measurement = Device();
        // An analyzer name that Device does not list makes creation throw. The thrown HRESULT and
        // a message naming the analyzer stay as the last error.
        var error = Assert.Throws<COMException>(() => measurement.CreateMeasurement("local", "", "Unknown", "", "", 0));
        int code = 0;
        string message = measurement.GetLastMeasError(ref code);
        Assert.Equal(error.ErrorCode, code);
        Assert.Contains("Unknown", message);
        Assert.False(measurement.IsFWSConnected());

        // Resetting gives an empty message and code 0.
        measurement.ResetLastMeasError();
        Assert.Equal("", measurement.GetLastMeasError(ref code));
        Assert.Equal(0, code);

        // CreateMeasEx throws on this server. Passing the generator name listed in Device is what
        // makes IsFWSConnected true.
        Assert.Throws<COMException>(() => measurement.CreateMeasEx());
        measurement.CreateMeasurement("local", "", "Analyzer", "Generator", "", 0);
        Assert.True(measurement.IsFWSConnected());
    }

    [Fact]
    public void PortsAndTerminalsAreAddressedByIdAndBoundToAClock()
    {
        MeasureDUTOutput measurement = Device();
        measurement.CreateMeasurement("local", "", "Analyzer", "", "", 0);
        Assert.Equal(2, measurement.GetAnalyzerPortCount());
        Assert.Equal(Data, measurement.GetPortId(1));
        Assert.Equal(D1, measurement.GetTerminalId(1, Data));
        Assert.Equal("DATA", measurement.GetAnalyzerPortName(Data));
        Assert.Equal("D1", measurement.GetAnalyzerTermName(Data, D1));
        // An unknown port id throws, and the last error is set to a fixed message that includes
        // the id.
        Assert.Throws<COMException>(() => measurement.GetAnalyzerPortName(9));
        int code = 0;
        Assert.Equal("unknown port id 9", measurement.GetLastMeasError(ref code));

        // New measurements start with ports not involved and terminals involved. Each flag can be
        // set on its own.
        Assert.False(measurement.GetPortInvolved(Data));
        Assert.True(measurement.GetTermInvolved(Data, D0));
        measurement.SetPortInvolved(Data, true);
        measurement.SetTermInvolved(Data, D0, false);
        Assert.True(measurement.GetPortInvolved(Data));
        Assert.False(measurement.GetTermInvolved(Data, D0));

        // Download fails until the involved port has a clock terminal bound.
        Assert.Throws<COMException>(() => measurement.Download());
        measurement.SetClockTerminal(Data, Clock, 1, ClockEdgeEnums.EdgeNegative);
        measurement.GetClockTerminal(Data, out short port, out short term, out var edge);
        Assert.Equal((Clock, (short)1, ClockEdgeEnums.EdgeNegative), (port, term, edge));
        measurement.Download();
    }

    [Fact]
    public void LimitsAndPassFailUseReadBack()
    {
        MeasureDUTOutput measurement = Device();
        // 0.25 UI times the 1 ns period reads back as 0.25e-9 s.
        measurement.SetMinClockToDataOut(0.25, TimingUnitEnums.UnitInterval);
        var unit = TimingUnitEnums.Seconds;
        Assert.Equal(0.25e-9, measurement.GetPassFailValueTiming(PassFailValueEnums.PFV_ClockToDataOutMin, ref unit), Tolerance);

        // Set in seconds and read in unit intervals: 0.1e-9 s / 1e-9 s = 0.1.
        measurement.SetPassFailValueTiming(PassFailValueEnums.PFV_JitterMeanMax, TimingUnitEnums.Seconds, 0.1e-9);
        double value = 0;
        unit = TimingUnitEnums.UnitInterval;
        measurement.GetMaxMeanValue(ref value, ref unit);
        Assert.Equal(0.1, value, 1e-12);

        Assert.False(measurement.GetPassFailUse(PassFailUseEnums.PFE_Skew));
        measurement.SetPassFailUse(PassFailUseEnums.PFE_Skew, true);
        Assert.True(measurement.GetPassFailUse(PassFailUseEnums.PFE_Skew));
    }

    [Fact]
    public void SynchronousRunSweepsEachTerminalAgainstTheClock()
    {
        var measurement = Ready(Device());
        measurement.SynchronousRun();

        // Each terminal sweep gives 34 points at 0.03 ns steps.
        Assert.Equal(34, Count(measurement, D0));
        double delay = 0, compared = 0, errors = 0, zeros = 0, ones = 0;
        bool extrapolated = true;
        // Point 9 lies at 9 × 0.03 ns = 0.27 ns, and the test expects half of its 1e6 compared
        // bits to be errors, split evenly between zeros and ones.
        measurement.GetDUTDataPoint(Data, D0, 9, ref delay, ref compared, ref errors, ref zeros, ref ones, ref extrapolated);
        Assert.Equal((0.27e-9, 1e6, 5e5, 2.5e5, 2.5e5, false), (Math.Round(delay, 15), compared, errors, zeros, ones, extrapolated));

        int returned = 0;
        // Asking for 100 rows from index 8 returns only the 34 − 8 = 26 that exist. Column 2 of
        // rows 0 and 1 holds the error counts of points 8 and 9.
        var rows = (double[,])measurement.GetMeasData(Data, D0, 8, 100, ref returned);
        Assert.Equal(26, returned);
        Assert.Equal((0.0, 5e5), (rows[0, 2], rows[1, 2]));

        measurement.GetJitterDataPoint(Data, D0, 9, out _, out double berdt, out double berdtZeros, out _, out _);
        // At point 9 the zeros value is expected to be half of berdt, which is about 0.5 /
        // 0.03e-9, checked only to one decimal place.
        Assert.Equal(0.5 / Resolution, berdt, 1);
        Assert.Equal(berdt / 2, berdtZeros);

        bool valid = false;
        double min = measurement.GetTermCalculatedValue(Data, D0, AnalysisFieldEnums.ClockToMin, ref valid);
        double max = measurement.GetTermCalculatedValue(Data, D0, AnalysisFieldEnums.ClockToMax, ref valid);
        Assert.True(valid);
        // D0 switches 0.3 ns after the clock with ±0.05 ns spread, so 0.3 ns must fall between min
        // and max. Their gap must be 0.05 to 0.1 ns.
        Assert.InRange(0.3e-9, min, max);
        Assert.InRange(max - min, 0.05e-9, 0.1e-9);
        // Skew is the 0.45 − 0.3 = 0.15 ns difference between the two terminals' delays.
        Assert.Equal(0.15e-9, measurement.GetPortCalculatedValue(Data, AnalysisFieldEnums.Skew, ref valid), Tolerance);
        Assert.Equal(28 * Resolution, measurement.GetPortCalculatedValue(Data, AnalysisFieldEnums.PhaseMargin, ref valid), Tolerance);
        // AllAnalysis gives no valid numeric result at port level.
        measurement.GetPortCalculatedValue(Data, AnalysisFieldEnums.AllAnalysis, ref valid);
        Assert.False(valid);

        // A maximum of 0.3 UI is 0.3 ns, which D0's max delay exceeds. Pass values stay invalid
        // until both the clock-to-data-out check and the overall DUT output pass/fail are enabled.
        measurement.SetMaxClockToDataOut(0.3, TimingUnitEnums.UnitInterval);
        measurement.GetTermPassValue(Data, D0, AnalysisFieldEnums.ClockToMax, ref valid);
        Assert.False(valid);
        measurement.SetPassFailUse(PassFailUseEnums.PFE_ClockToDataOut, true);
        measurement.SetPassFailUse(PassFailUseEnums.PFE_DUTOutputPassFail, true);
        Assert.False(measurement.GetTermPassValue(Data, D0, AnalysisFieldEnums.ClockToMax, ref valid));
        Assert.True(valid);
        Assert.True(measurement.GetTermPassValue(Data, D0, AnalysisFieldEnums.ClockToMin, ref valid));
        // One failing terminal fails its port and the whole measurement under AllAnalysis.
        // ClockToMin alone still passes.
        Assert.False(measurement.GetPortPassValue(Data, AnalysisFieldEnums.AllAnalysis, ref valid));
        Assert.False(measurement.GetMeasPassValue(AnalysisFieldEnums.AllAnalysis));
        Assert.True(measurement.GetMeasPassValue(AnalysisFieldEnums.ClockToMin));
    }

    [Fact]
    public void HandlersFollowTheRunThroughTheProvider()
    {
        var measurement = Ready(Device());
        var seen = new List<string>();
        measurement.OnMeasurementState += state => seen.Add($"state {state}");
        measurement.OnMeasurementProgress += (type, status, progress) => seen.Add($"{type} {status} {progress}");
        measurement.OnMeasDataAvailable += items => seen.Add($"data {items}");
        measurement.OnMeasurementComplete += status => seen.Add($"complete {status}");
        // As over COM, a handler's exception goes back to the server, which carries on.
        measurement.OnMeasDataAvailable += _ => throw new InvalidOperationException();
        measurement.SynchronousRun();

        // Progress reaches 0.5 after D0 and 1 after D1. Data events carry running totals of 34 and
        // then 68 points. State 1 marks running and 0 marks stopped, before completion reports
        // status 0.
        Assert.Equal(["state 1", "MPT_BeginProgressBar  0", "MPT_StatusProgressBar D0 0.5", "data 34", "MPT_StatusProgressBar D1 1", "data 68",
            "MPT_EndProgress  1", "state 0", "complete 0"], seen);
    }

    [Fact]
    public void RunCompletesInTheBackgroundAndStopEndsIt()
    {
        var measurement = Ready(Device());
        // Run returns before the sweep ends, so completion statuses arrive through this queue and
        // each TryTake waits up to 10 s.
        var completed = new System.Collections.Concurrent.BlockingCollection<int>();
        measurement.OnMeasurementComplete += completed.Add;
        measurement.Run();
        Assert.True(completed.TryTake(out int status, 10_000));
        Assert.Equal((0, 34), (status, Count(measurement, D0)));

        // Stopping from the state-1 handler ends the run with status 1 and no points stored.
        measurement.OnMeasurementState += state => { if (state == 1) measurement.Stop(); };
        measurement.Run();
        Assert.True(completed.TryTake(out status, 10_000));
        Assert.Equal((1, 0), (status, Count(measurement, D0)));
    }

    [Fact]
    public void SavedMeasurementsLoadAndExport()
    {
        string folder = Directory.CreateTempSubdirectory().FullName, file = Path.Combine(folder, "measurement.json");
        var measurement = Ready(Device());
        measurement.SetSelectedCommentText("first lot");
        measurement.SynchronousRun();
        measurement.SaveMeasurement(file);

        var device = Device();
        MeasureDUTOutput loaded = device;
        // Loading a file that does not exist throws. A real load restores the results, the comment
        // text and the involved flags.
        Assert.Throws<COMException>(() => loaded.LoadMeasurement(Path.Combine(folder, "missing.json")));
        loaded.LoadMeasurement(file);
        bool valid = false;
        Assert.Equal(measurement.GetPortCalculatedValue(Data, AnalysisFieldEnums.Skew, ref valid),
            loaded.GetPortCalculatedValue(Data, AnalysisFieldEnums.Skew, ref valid));
        Assert.Equal("first lot", loaded.GetSelectedCommentText());
        Assert.True(loaded.GetPortInvolved(Data));

        // ExportFile is set on the server object itself, not through the interface. A full export
        // writes one line plus one per point of both terminals, and a sample export writes two
        // lines.
        device.ExportFile = Path.Combine(folder, "export.csv");
        loaded.ExecuteExport();
        Assert.Equal(1 + 68, File.ReadAllLines(device.ExportFile).Length);
        loaded.ExecuteExportSample();
        Assert.Equal(2, File.ReadAllLines(device.ExportFile).Length);
    }

    [Fact]
    public void PasteRestoresDeletedResults()
    {
        var measurement = Ready(Device());
        Assert.False(measurement.IsCopyAvailable());
        measurement.SynchronousRun();
        Assert.False(measurement.IsPasteAvailable());
        // Copying keeps results that EditDelete(false) then clears from D1. After the delete,
        // deleting is no longer offered but pasting is, and the paste brings back D1's 34 points.
        measurement.CopyToClipboard(true);
        measurement.EditDelete(false);
        Assert.Equal(0, Count(measurement, D1));
        Assert.False(measurement.IsEditDeleteAvailable());

        Assert.True(measurement.IsPasteAvailable());
        measurement.PasteFromClipboard(false);
        Assert.Equal(34, Count(measurement, D1));

        // After a cut, cutting is no longer available.
        measurement.CutToClipboard(true);
        Assert.False(measurement.IsCutAvailable());

        measurement.SetSelectedCommentText("board 7");
        Assert.Equal("board 7", measurement.GetSelectedCommentText());
    }

    [Fact]
    public void WindowsAndHelpReachTheServer()
    {
        var device = Device();
        MeasureDUTOutput measurement = device;
        measurement.ShowProperties();
        measurement.ShowExportOptions();
        measurement.ShowExportFormatOptions();
        measurement.ShowCommentTextControl(true);
        measurement.MeasureWinHelp(0, "help.chm", 1, 0);
        // Dialogs records each window request in call order, and the help call also records its
        // file name.
        Assert.Equal(["ShowProperties", "ShowExportOptions", "ShowExportFormatOptions", "ShowCommentTextControl", "MeasureWinHelp help.chm"],
            device.Dialogs);
    }
}
