// A stand-in for the COM measurement server, its analyzer, and the runtime's COM event glue, which
// Linux lacks. It keeps one measurement in memory, sweeps a simulated device's outputs against its
// clock, and hands its four events to the library's own event provider, as the runtime does for a
// COM object, being itself that provider's connection point.
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text.Json;
using TM_DUT_OUTPUT_Lib;
using static TM_DUT_OUTPUT_Lib.AnalysisFieldEnums;
using static TM_DUT_OUTPUT_Lib.PassFailUseEnums;
using static TM_DUT_OUTPUT_Lib.PassFailValueEnums;

namespace Stubs;

/// <param name="edge">When this output changes after the device's reference, s.</param>
/// <param name="jitter">Peak-to-peak spread of that change, s.</param>
public sealed class Terminal(string name, double edge, double jitter)
{
    internal readonly string Name = name;
    internal readonly double Edge = edge, Jitter = jitter;
}

public sealed class Port(string name, params Terminal[] terminals)
{
    internal readonly string Name = name;
    internal readonly Terminal[] Terminals = terminals;
}

/// <summary>What SaveMeasurement writes: timing values in seconds, points as [delay, compared, erroneous, zeros, ones].</summary>
sealed class Measurement
{
    public string[]? Creation { get; set; }
    public MeasTypeEnums? Type { get; set; }
    public double Delay { get; set; }
    public bool[] PortInvolved { get; set; } = [];
    public bool[][] TermInvolved { get; set; } = [];
    public Clock?[] Clocks { get; set; } = [];
    public double Resolution { get; set; }
    public double[] Limits { get; set; } = new double[Enum.GetValues<PassFailValueEnums>().Length];
    public bool[] Use { get; set; } = new bool[Enum.GetValues<PassFailUseEnums>().Length];
    public string Comment { get; set; } = "";
    public List<double[]>[][] Points { get; set; } = [];
}

sealed record Clock(short Port, short Term, ClockEdgeEnums Edge);

/// <param name="period">The device's bit period, s.</param>
public sealed class MeasureDUTOutputServer(double period, string[] analyzerSettings, string[] generatorSettings, params Port[] ports)
    : MeasureDUTOutput, IConnectionPointContainer, IConnectionPoint, IDisposable
{
    const double Bits = 1_000_000, ThresholdStep = 0.001;
    const int InvalidArgument = unchecked((int)0x80070057), Failed = unchecked((int)0x80004005), FileNotFound = unchecked((int)0x80070002);
    static readonly PassFailUseEnums[] FieldUse = [PFE_SampleDelay, PFE_Skew, PFE_PhaseMargin, PFE_ClockToDataOut, PFE_ClockToDataOut,
        PFE_TotalJitterRMS, PFE_TotalJitterPtoP, PFE_JitterMean];

    readonly Dictionary<int, _ItmMeasureDUTOutputEvents> sinks = [];
    readonly Lock gate = new();
    int lastCookie, errorCode;
    string errorText = "";
    string? clipboard;
    _ItmMeasureDUTOutputEvents_Event? provider;
    volatile bool running, stopping;
    Measurement m = Fresh(period, ports, null, 0, null);

    /// <summary>Where ExecuteExport writes: what the server's export dialog would set.</summary>
    public string ExportFile { get; set; } = "";

    /// <summary>The server windows asked for, since the stand-in has none.</summary>
    public List<string> Dialogs { get; } = [];

    static Measurement Fresh(double period, Port[] ports, string[]? creation, double delay, MeasTypeEnums? type) => new()
    {
        Creation = creation, Delay = delay, Type = type, Resolution = period / 100,
        PortInvolved = new bool[ports.Length],
        TermInvolved = [.. ports.Select(p => p.Terminals.Select(_ => true).ToArray())],
        Clocks = new Clock?[ports.Length],
        Points = NoPoints(ports),
    };

    static List<double[]>[][] NoPoints(Port[] ports) => [.. ports.Select(p => p.Terminals.Select(_ => new List<double[]>()).ToArray())];

    COMException Error(string message, int code = InvalidArgument)
    {
        (errorCode, errorText) = (code, message);
        return new COMException(message, code);
    }

    int Check(int index, int count, string what, int first = 0) => index >= 0 && index < count ? index : throw Error($"unknown {what} {index + first}");
    int PortIndex(short id) => Check(id - 1, ports.Length, "port id", 1);
    int TermIndex(short portId, short id) => Check(id - 1, ports[PortIndex(portId)].Terminals.Length, "terminal id", 1);
    List<double[]> Points(short portId, short termId) => m.Points[PortIndex(portId)][TermIndex(portId, termId)];

    public string GetLastMeasError(ref int lError)
    {
        lError = errorCode;
        return errorText;
    }

    public void ResetLastMeasError() => (errorCode, errorText) = (0, "");

    // Creation and settings
    public void CreateMeasurement(string bstrServer, string bstrPort, string bstrAnalyzerSystem, string bstrGeneratorSystem, string bstrDelaySystem, double dDelay) =>
        Create([bstrServer, bstrPort, bstrAnalyzerSystem, bstrGeneratorSystem, bstrDelaySystem], dDelay, null);

    public void CreateMeasurementEx(string bstrServer, string bstrPort, string bstrAnalyzerSystem, string bstrGeneratorSystem, string bstrDelaySystem, double dDelay, MeasTypeEnums measType) =>
        Create([bstrServer, bstrPort, bstrAnalyzerSystem, bstrGeneratorSystem, bstrDelaySystem], dDelay, measType);

    public void CreateMeasEx() => Create(m.Creation ?? throw Error("no measurement has been created to repeat", Failed), m.Delay, m.Type);

    void Create(string[] creation, double delay, MeasTypeEnums? type)
    {
        if (string.IsNullOrEmpty(creation[0])) throw Error("no server named");
        if (!analyzerSettings.Contains(creation[2])) throw Error($"unknown analyzer setting '{creation[2]}'");
        if (!string.IsNullOrEmpty(creation[3]) && !generatorSettings.Contains(creation[3])) throw Error($"unknown generator setting '{creation[3]}'");
        m = Fresh(period, ports, creation, delay, type);
    }

    public bool IsFWSConnected() => m.Creation is not null;
    public short GetAnalyzerSettingsCount() => (short)analyzerSettings.Length;
    public string GetAnalyzerSettingsName(short nIndex) => analyzerSettings[Check(nIndex, analyzerSettings.Length, "analyzer setting index")];
    public short GetGeneratorSettingsCount() => (short)generatorSettings.Length;
    public string GetGeneratorSettingsName(short nIndex) => generatorSettings[Check(nIndex, generatorSettings.Length, "generator setting index")];

    // Ports, terminals and clock
    public short GetAnalyzerPortCount() => (short)ports.Length;
    public short GetAnalyzerTermCount(short nPortID) => (short)ports[PortIndex(nPortID)].Terminals.Length;
    public short GetPortId(short nIndex) => (short)(Check(nIndex, ports.Length, "port index") + 1);
    public short GetTerminalId(short nIndex, short nPortID) => (short)(Check(nIndex, GetAnalyzerTermCount(nPortID), "terminal index") + 1);
    public string GetAnalyzerPortName(short nPortID) => ports[PortIndex(nPortID)].Name;
    public string GetAnalyzerTermName(short nPortID, short nTermID) => ports[PortIndex(nPortID)].Terminals[TermIndex(nPortID, nTermID)].Name;
    public void SetTermInvolved(short nPortID, short nTermID, bool newVal) => m.TermInvolved[PortIndex(nPortID)][TermIndex(nPortID, nTermID)] = newVal;
    public bool GetTermInvolved(short nPortID, short nTermID) => m.TermInvolved[PortIndex(nPortID)][TermIndex(nPortID, nTermID)];
    public void SetPortInvolved(short nPortID, bool newVal) => m.PortInvolved[PortIndex(nPortID)] = newVal;
    public bool GetPortInvolved(short nPortID) => m.PortInvolved[PortIndex(nPortID)];

    public void SetClockTerminal(short nDataPortID, short nClockPortID, short nClockTermID, ClockEdgeEnums nClockEdge)
    {
        TermIndex(nClockPortID, nClockTermID);
        m.Clocks[PortIndex(nDataPortID)] = new(nClockPortID, nClockTermID, nClockEdge);
    }

    public void GetClockTerminal(short nDataPortID, out short nClockPortID, out short nClockTermID, out ClockEdgeEnums nClockEdge)
    {
        var clock = m.Clocks[PortIndex(nDataPortID)] ?? new(0, 0, ClockEdgeEnums.EdgeNone);
        (nClockPortID, nClockTermID, nClockEdge) = (clock.Port, clock.Term, clock.Edge);
    }

    // Timing values, kept in seconds
    double Seconds(double value, TimingUnitEnums unit) => unit == TimingUnitEnums.UnitInterval ? value * period : value;
    double InUnit(double seconds, TimingUnitEnums unit) => unit == TimingUnitEnums.UnitInterval ? seconds / period : seconds;
    int Limit(PassFailValueEnums term) => Check((int)term, m.Limits.Length, "pass/fail value");
    void SetLimit(PassFailValueEnums term, double value, TimingUnitEnums unit) => m.Limits[Limit(term)] = Seconds(value, unit);
    void GetLimit(PassFailValueEnums term, out double value, out TimingUnitEnums unit) => (value, unit) = (m.Limits[Limit(term)], TimingUnitEnums.Seconds);

    public void SetTimingResolution(double dValue, TimingUnitEnums tUnits)
    {
        if (!(Seconds(dValue, tUnits) > 0)) throw Error($"timing resolution {dValue} is not above zero");
        m.Resolution = Seconds(dValue, tUnits);
    }

    public void GetTimingResolution(out double dValue, out TimingUnitEnums tUnits) => (dValue, tUnits) = (m.Resolution, TimingUnitEnums.Seconds);
    public void SetMinClockToDataOut(double dValue, TimingUnitEnums tUnits) => SetLimit(PFV_ClockToDataOutMin, dValue, tUnits);
    public void GetMinClockToDataOut(out double dValue, out TimingUnitEnums tUnits) => GetLimit(PFV_ClockToDataOutMin, out dValue, out tUnits);
    public void SetMaxClockToDataOut(double dValue, TimingUnitEnums tUnits) => SetLimit(PFV_ClockToDataOutMax, dValue, tUnits);
    public void GetMaxClockToDataOut(out double dValue, out TimingUnitEnums tUnits) => GetLimit(PFV_ClockToDataOutMax, out dValue, out tUnits);
    public void SetMinPhaseMargin(double dValue, TimingUnitEnums tUnits) => SetLimit(PFV_PhaseMarginMin, dValue, tUnits);
    public void GetMinPhaseMargin(out double dValue, out TimingUnitEnums tUnits) => GetLimit(PFV_PhaseMarginMin, out dValue, out tUnits);
    public void SetMaxSkew(double dValue, TimingUnitEnums tUnits) => SetLimit(PFV_SkewMax, dValue, tUnits);
    public void GetMaxSkew(out double dValue, out TimingUnitEnums tUnits) => GetLimit(PFV_SkewMax, out dValue, out tUnits);
    public void SetMinSampleDelay(double dValue, TimingUnitEnums tUnits) => SetLimit(PFV_SampleDelayMin, dValue, tUnits);
    public void GetMinSampleDelay(out double dValue, out TimingUnitEnums tUnits) => GetLimit(PFV_SampleDelayMin, out dValue, out tUnits);
    public void SetMaxSampleDelay(double dValue, TimingUnitEnums tUnits) => SetLimit(PFV_SampleDelayMax, dValue, tUnits);
    public void GetMaxSampleDelay(out double dValue, out TimingUnitEnums tUnits) => GetLimit(PFV_SampleDelayMax, out dValue, out tUnits);
    public void SetMaxJitterRMS(double newVal, TimingUnitEnums tUnits) => SetLimit(PFV_TotalJitterRMSMax, newVal, tUnits);
    public void GetMaxJitterRMS(ref double pVal, out TimingUnitEnums tUnits) => GetLimit(PFV_TotalJitterRMSMax, out pVal, out tUnits);
    public void SetMaxJitterPtoP(double newVal, TimingUnitEnums tUnits) => SetLimit(PFV_TotalJitterPtoPMax, newVal, tUnits);
    public void GetMaxJitterPtoP(ref double pVal, out TimingUnitEnums tUnits) => GetLimit(PFV_TotalJitterPtoPMax, out pVal, out tUnits);
    public void SetMinMeanValue(double newVal, TimingUnitEnums tUnits) => SetLimit(PFV_JitterMeanMin, newVal, tUnits);
    public void GetMinMeanValue(ref double pVal, out TimingUnitEnums tUnits) => GetLimit(PFV_JitterMeanMin, out pVal, out tUnits);
    public void SetMaxMeanValue(double newVal, TimingUnitEnums tUnits) => SetLimit(PFV_JitterMeanMax, newVal, tUnits);
    public void GetMaxMeanValue(ref double pVal, ref TimingUnitEnums tUnits) => pVal = GetPassFailValueTiming(PFV_JitterMeanMax, ref tUnits);
    public void SetPassFailValueTiming(PassFailValueEnums eTerm, TimingUnitEnums eUnits, double newVal) => SetLimit(eTerm, newVal, eUnits);
    public double GetPassFailValueTiming(PassFailValueEnums eTerm, ref TimingUnitEnums eUnits) => InUnit(m.Limits[Limit(eTerm)], eUnits);
    public void SetPassFailUse(PassFailUseEnums eTerm, bool newVal) => m.Use[Check((int)eTerm, m.Use.Length, "pass/fail use")] = newVal;
    public bool GetPassFailUse(PassFailUseEnums eTerm) => m.Use[Check((int)eTerm, m.Use.Length, "pass/fail use")];
    public void GetMeasTimingPrecision(TimingUnitEnums eUnits, ref double dValue) => dValue = InUnit(m.Resolution, eUnits);

    public void GetMeasThresholdPrecision(ThresholdUnitEnums eUnits, ref double dValue) =>
        dValue = eUnits == ThresholdUnitEnums.Volts ? ThresholdStep : throw Error($"the threshold precision is in Volts, not {eUnits}");

    // Measuring
    public void Download()
    {
        if (m.Creation is null) throw Error("no measurement has been created", Failed);
        for (int p = 0; p < ports.Length; p++)
            if (m.PortInvolved[p] && m.Clocks[p] is null) throw Error($"port {ports[p].Name} has no clock terminal", Failed);
    }

    public void SynchronousRun()
    {
        Start();
        Sweep();
    }

    public void Run()
    {
        Start();
        new Thread(Sweep) { IsBackground = true }.Start();
    }

    public void Stop() => stopping = true;

    void Start()
    {
        lock (gate)
        {
            if (running) throw Error("a measurement is running", Failed);
            Download();
            (running, stopping) = (true, false);
        }
    }

    void Sweep()
    {
        var measured = Enumerable.Range(0, ports.Length).Where(p => m.PortInvolved[p])
            .SelectMany(p => Enumerable.Range(0, ports[p].Terminals.Length).Where(t => m.TermInvolved[p][t]).Select(t => (p, t))).ToList();
        m.Points = NoPoints(ports);
        int done = 0, points = 0, status = 0;
        Raise(s => s.OnMeasurementState(1));
        Raise(s => s.OnMeasurementProgress(MeasProgressTypeEnums.MPT_BeginProgressBar, "", 0));
        foreach (var (p, t) in measured)
        {
            if (stopping)
            {
                status = 1;
                break;
            }
            m.Points[p][t] = Measure(p, t);
            points += m.Points[p][t].Count;
            double fraction = (double)++done / measured.Count;
            Raise(s => s.OnMeasurementProgress(MeasProgressTypeEnums.MPT_StatusProgressBar, ports[p].Terminals[t].Name, fraction));
            Raise(s => s.OnMeasDataAvailable(points));
        }
        Raise(s => s.OnMeasurementProgress(MeasProgressTypeEnums.MPT_EndProgress, "", 1));
        running = false;
        Raise(s => s.OnMeasurementState(0));
        Raise(s => s.OnMeasurementComplete(status));
    }

    List<double[]> Measure(int p, int t)
    {
        var terminal = ports[p].Terminals[t];
        var clock = m.Clocks[p]!;
        double position = terminal.Edge - ports[clock.Port - 1].Terminals[clock.Term - 1].Edge
            + (clock.Edge == ClockEdgeEnums.EdgeNegative ? period / 2 : 0) + m.Delay;
        position = (position % period + period) % period;
        var rows = new List<double[]>();
        for (int k = 0; k * m.Resolution < period; k++)
        {
            double delay = k * m.Resolution, errors = Math.Abs(delay - position) <= terminal.Jitter / 2 ? Bits / 2 : 0;
            rows.Add([delay, Bits, errors, errors / 2, errors / 2]);
        }
        return rows;
    }

    // Results
    public void DataAvailable(short sPortId, short sTermId, ref int lDataItems) => lDataItems = Points(sPortId, sTermId).Count;

    public void GetDUTDataPoint(short nPortID, short nTermID, int lDataIndex, ref double dDelay, ref double dComparedBits, ref double dErroneousBits,
        ref double dErroneousZeros, ref double dErroneousOnes, ref bool bExtrapolatedFlag)
    {
        var rows = Points(nPortID, nTermID);
        var r = rows[Check(lDataIndex, rows.Count, "data index")];
        (dDelay, dComparedBits, dErroneousBits, dErroneousZeros, dErroneousOnes, bExtrapolatedFlag) = (r[0], r[1], r[2], r[3], r[4], false);
    }

    public object GetMeasData(short sPortId, short sTermId, int lStartItem, int lItemCount, ref int lItemsRet) =>
        Table(Points(sPortId, sTermId), lStartItem, lItemCount, out lItemsRet);

    public void GetJitterDataPoint(short nPortID, short nTermID, int lDataIndex, out double dDelay, out double dBERdt, out double dBERdtZeros,
        out double dBERdtOnes, out bool bExtrapolatedFlag)
    {
        var rows = Jitter(Points(nPortID, nTermID));
        var r = rows[Check(lDataIndex, rows.Count, "data index")];
        (dDelay, dBERdt, dBERdtZeros, dBERdtOnes, bExtrapolatedFlag) = (r[0], r[1], r[2], r[3], false);
    }

    public object GetJitterMeasData(short nPortID, short nTermID, int lStartItem, int lItemCount, out int lItemsRet) =>
        Table(Jitter(Points(nPortID, nTermID)), lStartItem, lItemCount, out lItemsRet);

    /// <summary>Rows [delay, dBER/dt, its zeros' half, its ones' half].</summary>
    List<double[]> Jitter(List<double[]> rows) => [.. rows.Select((r, k) =>
    {
        double d = k == 0 ? 0 : Math.Abs(r[2] / r[1] - rows[k - 1][2] / rows[k - 1][1]) / m.Resolution;
        return new[] { r[0], d, d / 2, d / 2 };
    })];

    double[,] Table(List<double[]> rows, int start, int count, out int returned)
    {
        if (start < 0 || start > rows.Count) throw Error($"unknown start item {start}");
        returned = Math.Clamp(count, 0, rows.Count - start);
        var table = new double[returned, returned == 0 ? 0 : rows[start].Length];
        for (int i = 0; i < returned; i++)
            for (int j = 0; j < table.GetLength(1); j++) table[i, j] = rows[start + i][j];
        return table;
    }

    // Calculated and pass values
    double? Calculate(List<double[]>[] sets, AnalysisFieldEnums field)
    {
        sets = [.. sets.Where(s => s.Count > 0)];
        if (sets.Length == 0 || field < SampleDelay || field >= AllAnalysis) return null;
        if (field == PhaseMargin)
            return m.Resolution * Enumerable.Range(0, sets.Min(s => s.Count)).Count(k => sets.All(s => s[k][2] == 0));
        var errors = sets.SelectMany(s => s).Where(r => r[2] > 0).Select(r => r[0]).ToList();
        if (errors.Count == 0) return null;
        double mean = errors.Average();
        return field switch
        {
            SampleDelay => (mean + period / 2) % period,
            Skew => Spread([.. sets.Select(s => Calculate([s], ClockToMin)).OfType<double>()]),
            ClockToMin => errors.Min(),
            ClockToMax => errors.Max(),
            JitterRMS => Math.Sqrt(errors.Average(d => (d - mean) * (d - mean))),
            JitterPtoP => Spread(errors),
            _ => mean,
        };
    }

    static double Spread(List<double> values) => values.Max() - values.Min();

    bool Pass(List<double[]>[] sets, AnalysisFieldEnums field, out bool valid)
    {
        if (field == AllAnalysis)
        {
            bool all = true;
            valid = false;
            for (var f = SampleDelay; f < AllAnalysis; f++)
            {
                bool pass = Pass(sets, f, out bool counts);
                valid |= counts;
                all &= pass || !counts;
            }
            return all;
        }
        double? value = Calculate(sets, field);
        valid = value is not null && m.Use[(int)FieldUse[(int)field]]
            && m.Use[(int)(field <= ClockToMax ? PFE_DUTOutputPassFail : PFE_JitterPassFail)];
        if (!valid) return false;
        double v = value!.Value;
        double[] limit = m.Limits;
        return field switch
        {
            SampleDelay => v >= limit[(int)PFV_SampleDelayMin] && v <= limit[(int)PFV_SampleDelayMax],
            Skew => v <= limit[(int)PFV_SkewMax],
            PhaseMargin => v >= limit[(int)PFV_PhaseMarginMin],
            ClockToMin => v >= limit[(int)PFV_ClockToDataOutMin],
            ClockToMax => v <= limit[(int)PFV_ClockToDataOutMax],
            JitterRMS => v <= limit[(int)PFV_TotalJitterRMSMax],
            JitterPtoP => v <= limit[(int)PFV_TotalJitterPtoPMax],
            _ => v >= limit[(int)PFV_JitterMeanMin] && v <= limit[(int)PFV_JitterMeanMax],
        };
    }

    static double Report(double? value, ref bool valid)
    {
        valid = value is not null;
        return value ?? 0;
    }

    public double GetPortCalculatedValue(short nPortID, AnalysisFieldEnums nAnalysisTerm, ref bool pIsValid) =>
        Report(Calculate(m.Points[PortIndex(nPortID)], nAnalysisTerm), ref pIsValid);

    public double GetTermCalculatedValue(short nPortID, short nTermID, AnalysisFieldEnums nAnalysisTerm, ref bool pIsValid) =>
        Report(Calculate([Points(nPortID, nTermID)], nAnalysisTerm), ref pIsValid);

    public bool GetPortPassValue(short nPortID, AnalysisFieldEnums nAnalysisTerm, ref bool pIsValid) =>
        Pass(m.Points[PortIndex(nPortID)], nAnalysisTerm, out pIsValid);

    public bool GetTermPassValue(short nPortID, short nTermID, AnalysisFieldEnums nAnalysisTerm, ref bool pIsValid) =>
        Pass([Points(nPortID, nTermID)], nAnalysisTerm, out pIsValid);

    public bool GetMeasPassValue(AnalysisFieldEnums nAnalysisTerm) =>
        Enumerable.Range(0, ports.Length).Where(p => m.PortInvolved[p]).All(p => Pass(m.Points[p], nAnalysisTerm, out _));

    // Files
    public void SaveMeasurement(string bstrFileName) => File.WriteAllText(bstrFileName, JsonSerializer.Serialize(m));

    public void LoadMeasurement(string bstrFileName) => m = File.Exists(bstrFileName)
        ? JsonSerializer.Deserialize<Measurement>(File.ReadAllText(bstrFileName))!
        : throw Error($"no measurement file {bstrFileName}", FileNotFound);

    public void ExecuteExport() => Export(int.MaxValue);
    public void ExecuteExportSample() => Export(2);

    void Export(int lineCount)
    {
        var lines = new List<string> { "port,terminal,delay,compared,erroneous" };
        for (int p = 0; p < ports.Length; p++)
            for (int t = 0; t < ports[p].Terminals.Length; t++)
                lines.AddRange(m.Points[p][t].Select(r => string.Join(",", [ports[p].Name, ports[p].Terminals[t].Name,
                    .. r[..3].Select(x => x.ToString("R", CultureInfo.InvariantCulture))])));
        File.WriteAllLines(ExportFile, lines.Take(lineCount));
    }

    // Editing
    bool HasResults() => m.Points.Any(p => p.Any(t => t.Count > 0));
    public bool IsCutAvailable() => HasResults();
    public bool IsCopyAvailable() => HasResults();
    public bool IsEditDeleteAvailable() => HasResults();
    public bool IsPasteAvailable() => clipboard is not null;
    public void CopyToClipboard(bool bEmptyClipboard) => clipboard = JsonSerializer.Serialize(m.Points);

    public void CutToClipboard(bool bEmptyClipboard)
    {
        CopyToClipboard(bEmptyClipboard);
        EditDelete(false);
    }

    public void PasteFromClipboard(bool bEmptyClipboard) =>
        m.Points = JsonSerializer.Deserialize<List<double[]>[][]>(clipboard ?? throw Error("the clipboard is empty", Failed))!;

    public void EditDelete(bool bSelection) => m.Points = NoPoints(ports);
    public string GetSelectedCommentText() => m.Comment;
    public void SetSelectedCommentText(string newVal) => m.Comment = newVal;

    // Windows
    public void ShowProperties() => Dialogs.Add(nameof(ShowProperties));
    public void ShowExportOptions() => Dialogs.Add(nameof(ShowExportOptions));
    public void ShowExportFormatOptions() => Dialogs.Add(nameof(ShowExportFormatOptions));
    public void ShowCommentTextControl(bool bSelection) => Dialogs.Add(nameof(ShowCommentTextControl));
    public void MeasureWinHelp(int lWndHandle, string bstrHelpPath, int lCommand, int lData) => Dialogs.Add($"{nameof(MeasureWinHelp)} {bstrHelpPath}");

    // Events, as the runtime does for a COM object
    _ItmMeasureDUTOutputEvents_Event Events
    {
        get
        {
            lock (gate)
                return provider ??= (_ItmMeasureDUTOutputEvents_Event)Activator.CreateInstance(
                    typeof(_ItmMeasureDUTOutputEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>()!.EventProvider, this)!;
        }
    }

    public event _ItmMeasureDUTOutputEvents_OnMeasurementCompleteEventHandler OnMeasurementComplete
    {
        add => Events.OnMeasurementComplete += value;
        remove => Events.OnMeasurementComplete -= value;
    }

    public event _ItmMeasureDUTOutputEvents_OnMeasDataAvailableEventHandler OnMeasDataAvailable
    {
        add => Events.OnMeasDataAvailable += value;
        remove => Events.OnMeasDataAvailable -= value;
    }

    public event _ItmMeasureDUTOutputEvents_OnMeasurementStateEventHandler OnMeasurementState
    {
        add => Events.OnMeasurementState += value;
        remove => Events.OnMeasurementState -= value;
    }

    public event _ItmMeasureDUTOutputEvents_OnMeasurementProgressEventHandler OnMeasurementProgress
    {
        add => Events.OnMeasurementProgress += value;
        remove => Events.OnMeasurementProgress -= value;
    }

    void Raise(Action<_ItmMeasureDUTOutputEvents> call)
    {
        _ItmMeasureDUTOutputEvents[] now;
        lock (sinks) now = [.. sinks.Values];
        // Over COM a sink's exception only comes back to the server as a failed call, and the server goes on.
        foreach (var sink in now)
            try { call(sink); } catch (Exception) { }
    }

    /// <summary>
    /// An interface with no connection point throws with the invalid-argument code here, where COM
    /// documents CONNECT_E_NOCONNECTION for that case.
    /// </summary>
    public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) =>
        ppCP = riid == typeof(_ItmMeasureDUTOutputEvents).GUID ? this : throw Error($"no connection point for {riid}");

    public void GetConnectionInterface(out Guid pIID) => pIID = typeof(_ItmMeasureDUTOutputEvents).GUID;
    public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = this;

    /// <summary>
    /// The sink is cast directly, so a sink without the event interface throws InvalidCastException
    /// here, where COM's Advise returns CONNECT_E_CANNOTCONNECT.
    /// </summary>
    public void Advise(object pUnkSink, out int pdwCookie)
    {
        lock (sinks) sinks.Add(pdwCookie = ++lastCookie, (_ItmMeasureDUTOutputEvents)pUnkSink);
    }

    /// <summary>
    /// An unknown cookie throws with the invalid-argument code in this stub, where COM's Unadvise
    /// returns CONNECT_E_NOCONNECTION.
    /// </summary>
    public void Unadvise(int dwCookie)
    {
        lock (sinks)
            if (!sinks.Remove(dwCookie)) throw Error($"unknown connection cookie {dwCookie}");
    }

    public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
    public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();

    public void Dispose() => (provider as IDisposable)?.Dispose();
}
