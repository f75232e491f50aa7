// Drives one whole measurement: the real server where COM has it, else the stand-in in stubs/.
using System.Runtime.InteropServices;
using Stubs;
using TM_DUT_OUTPUT_Lib;

MeasureDUTOutput measurement;
try
{
    measurement = new MeasureDUTOutput();
}
catch (PlatformNotSupportedException)
{
    measurement = new MeasureDUTOutputServer(1e-9, ["Analyzer"], ["Generator"],
        new Port("CLK", new Terminal("CK", 0.1e-9, 0)),
        new Port("DATA", new Terminal("D0", 0.4e-9, 0.08e-9), new Terminal("D1", 0.47e-9, 0.1e-9)));
}

try
{
    measurement.CreateMeasurement("localhost", "", "Analyzer", "Generator", "", 0);
    // Ports are addressed by id, not by index, so the ids come from GetPortId; the first port
    // serves as the clock and the second as the data.
    short clockPort = measurement.GetPortId(0), dataPort = measurement.GetPortId(1);
    for (short i = 0; i < measurement.GetAnalyzerPortCount(); i++)
    {
        short port = measurement.GetPortId(i);
        Console.WriteLine($"port {port}: {measurement.GetAnalyzerPortName(port)}");
        for (short j = 0; j < measurement.GetAnalyzerTermCount(port); j++)
        {
            short term = measurement.GetTerminalId(j, port);
            Console.WriteLine($"  terminal {term}: {measurement.GetAnalyzerTermName(port, term)}");
        }
    }

    measurement.SetPortInvolved(dataPort, true);
    // The data port is timed from the first terminal of the clock port, on its rising edge.
    measurement.SetClockTerminal(dataPort, clockPort, measurement.GetTerminalId(0, clockPort), ClockEdgeEnums.EdgePositive);
    measurement.SetTimingResolution(0.01, TimingUnitEnums.UnitInterval);
    measurement.SetMinClockToDataOut(0.2, TimingUnitEnums.UnitInterval);
    measurement.SetMaxClockToDataOut(0.4, TimingUnitEnums.UnitInterval);
    measurement.SetMinPhaseMargin(0.5, TimingUnitEnums.UnitInterval);
    foreach (var use in new[] { PassFailUseEnums.PFE_DUTOutputPassFail, PassFailUseEnums.PFE_ClockToDataOut, PassFailUseEnums.PFE_PhaseMargin })
        measurement.SetPassFailUse(use, true);

    // The handlers go on before SynchronousRun so that they see this run's events.
    measurement.OnMeasurementProgress += (type, status, progress) => Console.WriteLine($"progress {type} {status} {progress:P0}");
    measurement.OnMeasurementComplete += status => Console.WriteLine($"complete, status {status}");
    measurement.SynchronousRun();

    for (short j = 0; j < measurement.GetAnalyzerTermCount(dataPort); j++)
    {
        short term = measurement.GetTerminalId(j, dataPort);
        Console.WriteLine(measurement.GetAnalyzerTermName(dataPort, term));
        // Named by hand: ToString() of ClockToMin gives the alias AT_ClockToDataOutMin.
        foreach (var (name, field) in new[] { ("ClockToMin", AnalysisFieldEnums.ClockToMin), ("ClockToMax", AnalysisFieldEnums.ClockToMax),
            ("PhaseMargin", AnalysisFieldEnums.PhaseMargin), ("SampleDelay", AnalysisFieldEnums.SampleDelay) })
        {
            bool valid = false, checkedValue = false;
            double value = measurement.GetTermCalculatedValue(dataPort, term, field, ref valid);
            bool pass = measurement.GetTermPassValue(dataPort, term, field, ref checkedValue);
            // Values come back in seconds and print in nanoseconds; when the valid flag is false
            // the value shows as no data.
            Console.WriteLine($"  {name}: {(valid ? $"{value * 1e9:F3} ns" : "no data")} {(checkedValue ? pass ? "pass" : "fail" : "not checked")}");
        }
    }
    Console.WriteLine($"overall: {(measurement.GetMeasPassValue(AnalysisFieldEnums.AllAnalysis) ? "pass" : "fail")}");
    measurement.SaveMeasurement(Path.Combine(Environment.CurrentDirectory, "measurement.json"));
}
catch (COMException)
{
    // The server keeps the code and text of its last failure, and GetLastMeasError returns them.
    int code = 0;
    string message = measurement.GetLastMeasError(ref code);
    Console.Error.WriteLine($"error {code}: {message}");
    return 1;
}
return 0;
