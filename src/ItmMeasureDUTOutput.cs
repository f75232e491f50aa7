/*
 * Declares, for managed callers, a dual COM interface to a measurement object, plus two integer
 * enums whose values cross the COM boundary. A caller creates a measurement from server, port and
 * system names and a delay, finds and selects ports and terminals, then starts, stops or downloads
 * it. Results come back as raw data blocks, single data points, calculated values and pass/fail
 * flags, and timing limits are set and read as value and unit pairs. Error text is fetched and
 * cleared through a separate last-error pair. Further members drive clipboard, export, properties
 * and comment-text features of the server.
 */
namespace TM_DUT_OUTPUT_Lib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid must match the interface ID the COM server registers, or the cast from the COM
    /// object fails at run time. TypeLibType marks the interface dual and dispatchable.
    /// The methods bind through the vtable in the order they are declared here, so
    /// reordering, inserting or removing a member shifts every later slot and calls the wrong
    /// native method. DispId values are used only for late-bound IDispatch calls.
    /// </summary>
    [Guid("A6C230C9-A36A-11D4-8136-005004D05498")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface ItmMeasureDUTOutput : IMUIMeasureBase {
        
        /// <summary>
        /// No member has a managed body: ComImport with InternalCall hands each call to the COM
        /// object. Since no member uses PreserveSig, a failing HRESULT from the server surfaces as
        /// an exception, and the declared return type is the method's retval.
        /// </summary>
        [DispId(15001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Run();
        
        [DispId(15002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SynchronousRun();
        
        [DispId(15003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Download();
        
        [DispId(15004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Stop();
        
        /// <summary>
        /// The five names are passed as BSTRs, so a null string reaches the server as a null BSTR
        /// rather than an empty one. The delay is a plain double. The extended form that also takes
        /// a MeasTypeEnums sits much later in the vtable, not beside this one.
        /// </summary>
        [DispId(15102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateMeasurement([In(), MarshalAs(UnmanagedType.BStr)] string bstrServer, [In(), MarshalAs(UnmanagedType.BStr)] string bstrPort, [In(), MarshalAs(UnmanagedType.BStr)] string bstrAnalyzerSystem, [In(), MarshalAs(UnmanagedType.BStr)] string bstrGeneratorSystem, [In(), MarshalAs(UnmanagedType.BStr)] string bstrDelaySystem, [In()] double dDelay);
        
        [DispId(15103)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateMeasEx();
        
        /// <summary>
        /// Counts are 16-bit shorts, so no list these members report can exceed 32767 entries. Each
        /// count has a matching name getter that takes a short index.
        /// </summary>
        [DispId(15112)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short GetAnalyzerSettingsCount();
        
        [DispId(15113)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAnalyzerSettingsName([In()] short nIndex);
        
        [DispId(15114)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short GetGeneratorSettingsCount();
        
        [DispId(15115)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetGeneratorSettingsName([In()] short nIndex);
        
        /// <summary>
        /// lError is passed by reference, so the caller must assign it first and reads back
        /// whatever code the server writes. The error text comes back as the return value.
        /// ResetLastMeasError further down is the matching call that clears this state.
        /// </summary>
        [DispId(15180)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLastMeasError([In(), Out()] ref int lError);
        
        /// <summary>
        /// Ports are reached through two steps: the count gives how many indices exist, and
        /// GetPortId turns an index into the port ID that every other port-based member expects.
        /// </summary>
        [DispId(15203)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short GetAnalyzerPortCount();
        
        [DispId(15204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short GetAnalyzerTermCount([In()] short nPortID);
        
        /// <summary>
        /// Takes a position index and returns a port ID. Passing an index where a port ID is
        /// expected, or the reverse, reaches the server unchecked, since both are shorts.
        /// </summary>
        [DispId(15205)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short GetPortId([In()] short nIndex);
        
        /// <summary>
        /// Argument order here is index first, then port ID. This is the reverse of the port-first
        /// order used by GetAnalyzerTermCount and the name, involvement and data members.
        /// </summary>
        [DispId(15206)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short GetTerminalId([In()] short nIndex, [In()] short nPortID);
        
        [DispId(15207)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAnalyzerPortName([In()] short nPortID);
        
        [DispId(15208)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAnalyzerTermName([In()] short nPortID, [In()] short nTermID);
        
        /// <summary>
        /// This setter is declared before its getter although its DispId is higher. Vtable slots
        /// follow declaration order, not DispId order, so sorting members by DispId would break
        /// early-bound calls.
        /// </summary>
        [DispId(15210)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetTermInvolved([In()] short nPortID, [In()] short nTermID, [In()] bool newVal);
        
        [DispId(15209)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetTermInvolved([In()] short nPortID, [In()] short nTermID);
        
        /// <summary>
        /// The same setter-before-getter swap applies to the port pair: the DispIds are 15212 and
        /// 15211, but the declaration order fixes the slots.
        /// </summary>
        [DispId(15212)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPortInvolved([In()] short nPortID, [In()] bool newVal);
        
        [DispId(15211)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetPortInvolved([In()] short nPortID);
        
        /// <summary>
        /// UnmanagedType.Struct on an object return marshals a VARIANT, so the element layout of
        /// the returned block depends on the server. lItemsRet is in/out and must be assigned
        /// before the call. The server writes back a count that may differ from lItemCount.
        /// </summary>
        [DispId(15300)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetMeasData([In()] short sPortId, [In()] short sTermId, [In()] int lStartItem, [In()] int lItemCount, [In(), Out()] ref int lItemsRet);
        
        /// <summary>
        /// lDataItems is in/out, so the caller supplies an initialized int for the server to
        /// overwrite for this port and terminal.
        /// </summary>
        [DispId(15301)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DataAvailable([In()] short sPortId, [In()] short sTermId, [In(), Out()] ref int lDataItems);
        
        [DispId(15403)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadMeasurement([In(), MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(15404)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveMeasurement([In(), MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(15510)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ExecuteExport();
        
        [DispId(15511)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ExecuteExportSample();
        
        [DispId(15650)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowProperties();
        
        [DispId(15652)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsFWSConnected();
        
        [DispId(15700)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsCutAvailable();
        
        [DispId(15701)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CutToClipboard([In()] bool bEmptyClipboard);
        
        [DispId(15702)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsCopyAvailable();
        
        [DispId(15703)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyToClipboard([In()] bool bEmptyClipboard);
        
        [DispId(15704)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsPasteAvailable();
        
        [DispId(15705)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PasteFromClipboard([In()] bool bEmptyClipboard);
        
        [DispId(15706)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsEditDeleteAvailable();
        
        [DispId(15707)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EditDelete([In()] bool bSelection);
        
        /// <summary>
        /// The window handle crosses the boundary as a 32-bit int, together with a BSTR path and
        /// two int arguments.
        /// </summary>
        [DispId(15800)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MeasureWinHelp([In()] int lWndHandle, [In(), MarshalAs(UnmanagedType.BStr)] string bstrHelpPath, [In()] int lCommand, [In()] int lData);
        
        /// <summary>
        /// Every timing setter takes a value with its TimingUnitEnums unit, and the getters return
        /// both. The unit is therefore part of the value. The enum crosses as its underlying
        /// integer.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetTimingResolution([In()] double dValue, [In()] TimingUnitEnums tUnits);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetTimingResolution(out double dValue, out TimingUnitEnums tUnits);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMinClockToDataOut([In()] double dValue, [In()] TimingUnitEnums tUnits);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMinClockToDataOut(out double dValue, out TimingUnitEnums tUnits);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMaxClockToDataOut([In()] double dValue, [In()] TimingUnitEnums tUnits);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMaxClockToDataOut(out double dValue, out TimingUnitEnums tUnits);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMaxSampleDelay([In()] double dValue, [In()] TimingUnitEnums tUnits);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMaxSampleDelay(out double dValue, out TimingUnitEnums tUnits);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMinSampleDelay([In()] double dValue, [In()] TimingUnitEnums tUnits);
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMinSampleDelay(out double dValue, out TimingUnitEnums tUnits);
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMaxSkew([In()] double dValue, [In()] TimingUnitEnums tUnits);
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMaxSkew(out double dValue, out TimingUnitEnums tUnits);
        
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMinPhaseMargin([In()] double dValue, [In()] TimingUnitEnums tUnits);
        
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMinPhaseMargin(out double dValue, out TimingUnitEnums tUnits);
        
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMaxJitterRMS([In()] double newVal, [In()] TimingUnitEnums tUnits);
        
        /// <summary>
        /// pVal is ref, not out, so C# requires it to be assigned before the call even though the
        /// unit is out. The other jitter and mean-value getters below follow the same shape.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMaxJitterRMS([In()] ref double pVal, out TimingUnitEnums tUnits);
        
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMaxJitterPtoP([In()] double newVal, [In()] TimingUnitEnums tUnits);
        
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMaxJitterPtoP([In()] ref double pVal, out TimingUnitEnums tUnits);
        
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMinMeanValue([In()] double newVal, [In()] TimingUnitEnums tUnits);
        
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMinMeanValue([In()] ref double pVal, out TimingUnitEnums tUnits);
        
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMaxMeanValue([In()] double newVal, [In()] TimingUnitEnums tUnits);
        
        /// <summary>
        /// Unlike its neighbours, this getter takes the unit by ref too. Both arguments must be
        /// assigned before calling.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMaxMeanValue([In()] ref double pVal, [In()] ref TimingUnitEnums tUnits);
        
        /// <summary>
        /// Binds a data port to a clock port, terminal and edge. GetClockTerminal reads the three
        /// values back, keyed by the same data port ID.
        /// </summary>
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetClockTerminal([In()] short nDataPortID, [In()] short nClockPortID, [In()] short nClockTermID, [In()] ClockEdgeEnums nClockEdge);
        
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetClockTerminal([In()] short nDataPortID, out short nClockPortID, out short nClockTermID, out ClockEdgeEnums nClockEdge);
        
        /// <summary>
        /// The double result is paired with a validity flag written back through pIsValid. Because
        /// the flag is ref, the caller assigns it before the call and reads it afterward, before
        /// trusting the returned value.
        /// </summary>
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetPortCalculatedValue([In()] short nPortID, [In()] AnalysisFieldEnums nAnalysisTerm, [In(), Out()] ref bool pIsValid);
        
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetTermCalculatedValue([In()] short nPortID, [In()] short nTermID, [In()] AnalysisFieldEnums nAnalysisTerm, [In(), Out()] ref bool pIsValid);
        
        /// <summary>
        /// The pass/fail getters follow the same pattern. The bool result is paired with a separate
        /// validity flag, so a false return alone does not tell a failed check from an invalid one.
        /// </summary>
        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetPortPassValue([In()] short nPortID, [In()] AnalysisFieldEnums nAnalysisTerm, [In(), Out()] ref bool pIsValid);
        
        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetTermPassValue([In()] short nPortID, [In()] short nTermID, [In()] AnalysisFieldEnums nAnalysisTerm, [In(), Out()] ref bool pIsValid);
        
        /// <summary>
        /// Reads one point at lDataIndex through six by-reference outputs. Each must be assigned
        /// before the call. GetJitterDataPoint below uses out parameters and needs no initial
        /// values.
        /// </summary>
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDUTDataPoint([In()] short nPortID, [In()] short nTermID, [In()] int lDataIndex, [In(), Out()] ref double dDelay, [In(), Out()] ref double dComparedBits, [In(), Out()] ref double dErroneousBits, [In(), Out()] ref double dErroneousZeros, [In(), Out()] ref double dErroneousOnes, [In(), Out()] ref bool bExtrapolatedFlag);
        
        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetMeasPassValue([In()] AnalysisFieldEnums nAnalysisTerm);
        
        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetJitterDataPoint([In()] short nPortID, [In()] short nTermID, [In()] int lDataIndex, out double dDelay, out double dBERdt, out double dBERdtZeros, out double dBERdtOnes, out bool bExtrapolatedFlag);
        
        /// <summary>
        /// Returns a VARIANT block like GetMeasData, but lItemsRet is out here and needs no initial
        /// value.
        /// </summary>
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetJitterMeasData([In()] short nPortID, [In()] short nTermID, [In()] int lStartItem, [In()] int lItemCount, out int lItemsRet);
        
        [DispId(15901)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowExportFormatOptions();
        
        [DispId(15900)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowExportOptions();
        
        /// <summary>
        /// Declared after ShowExportOptions, so its vtable slot comes late. Any new member belongs
        /// at the end of the interface so that existing slots keep their positions.
        /// </summary>
        [DispId(15116)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateMeasurementEx([In(), MarshalAs(UnmanagedType.BStr)] string bstrServer, [In(), MarshalAs(UnmanagedType.BStr)] string bstrPort, [In(), MarshalAs(UnmanagedType.BStr)] string bstrAnalyzerSystem, [In(), MarshalAs(UnmanagedType.BStr)] string bstrGeneratorSystem, [In(), MarshalAs(UnmanagedType.BStr)] string bstrDelaySystem, [In()] double dDelay, [In()] MeasTypeEnums measType);
        
        /// <summary>
        /// eUnits is passed by value to pick the unit, and the precision is written back through
        /// dValue. dValue must be assigned before the call because it is ref. The timing variant
        /// below works the same way with TimingUnitEnums.
        /// </summary>
        [DispId(15952)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMeasThresholdPrecision(ThresholdUnitEnums eUnits, ref double dValue);
        
        [DispId(15953)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMeasTimingPrecision(TimingUnitEnums eUnits, ref double dValue);
        
        /// <summary>
        /// The pass/fail members are keyed by enum terms. The Use pair switches whether a term
        /// counts, and the Value pair sets or reads its timing limit with a unit. The getter writes
        /// back the unit through a ref argument, so the caller assigns it first.
        /// </summary>
        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPassFailUse([In()] PassFailUseEnums eTerm, [In()] bool newVal);
        
        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetPassFailUse([In()] PassFailUseEnums eTerm);
        
        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPassFailValueTiming([In()] PassFailValueEnums eTerm, [In()] TimingUnitEnums eUnits, [In()] double newVal);
        
        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetPassFailValueTiming([In()] PassFailValueEnums eTerm, [In(), Out()] ref TimingUnitEnums eUnits);
        
        [DispId(15181)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetLastMeasError();
        
        /// <summary>
        /// The selected comment text is read and written as a BSTR. The show call takes a flag for
        /// whether it applies to the selection.
        /// </summary>
        [DispId(15710)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSelectedCommentText();
        
        [DispId(15711)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSelectedCommentText([In()] [MarshalAs(UnmanagedType.BStr)] string newVal);
        
        [DispId(15712)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowCommentTextControl([In()] bool bSelection);
    }
    
    /// <summary>
    /// The values are fixed explicitly because they cross the boundary as integers. The numbering
    /// starts at -1 for MPT_Nothing and runs from 0 through 5 for the progress and status kinds.
    /// </summary>
    public enum MeasProgressTypeEnums {
        
        MPT_Nothing = -1,
        
        MPT_BeginProgressBar = 0,
        
        MPT_BeginIndefiniteProgress = 1,
        
        MPT_EndProgress = 2,
        
        MPT_StatusProgressBar = 3,
        
        MPT_StatusIndefinite = 4,
        
        MPT_Status = 5,
    }
    
    /// <summary>
    /// Passed to CreateMeasurementEx as an integer. MeasTypeAll is 2, so it is a separate value and
    /// not a combination of the electrical and optical flags.
    /// </summary>
    public enum MeasTypeEnums {
        
        MeasTypeElectrical = 0,
        
        MeasTypeOptical = 1,
        
        MeasTypeAll = 2,
    }
}
