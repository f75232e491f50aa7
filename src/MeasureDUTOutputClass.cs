/*
 * Exposes a COM measurement component to .NET as a runtime-callable wrapper. The MeasureDUTOutput
 * interface joins the method interface ItmMeasureDUTOutput with the event interface, and its
 * CoClass attribute lets C# code write new MeasureDUTOutput() to create a MeasureDUTOutputClass.
 * Every method on that class is an extern stub with no body, so the runtime forwards each call to
 * the COM object, with strings marshaled as BSTR and variant results as object. Ports and
 * terminals are addressed by short ids, and timing values travel together with a TimingUnitEnums
 * unit. Results come back as return values or through ref and out parameters that the COM side
 * writes, and PassFailUseEnums supplies the numeric codes passed to SetPassFailUse and
 * GetPassFailUse.
 */
namespace TM_DUT_OUTPUT_Lib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// ComImport with the Guid marks this as an existing COM interface identified by that IID. It
    /// declares no members of its own, so everything comes from its two base interfaces, and
    /// CoClass redirects new on the interface to the class below.
    /// </summary>
    [ComImport()]
    [Guid("A6C230C9-A36A-11D4-8136-005004D05498")]
    [CoClass(typeof(MeasureDUTOutputClass))]
    public interface MeasureDUTOutput : ItmMeasureDUTOutput, _ItmMeasureDUTOutputEvents_Event {
    }

    /// <summary>
    /// ClassInterfaceType.None means no extra class interface is generated, so COM sees the object
    /// only through the interfaces it implements. ComImport plus the Guid, used as the CLSID, means
    /// that constructing this class asks COM to create the registered object. The
    /// ComSourceInterfaces string names the event source interface and ends with the two null
    /// characters that close that list form, so renaming the namespace or interface without editing
    /// the string breaks event hookup.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("TM_DUT_OUTPUT_Lib._ItmMeasureDUTOutputEvents\0\0")]
    [Guid("A6C230CA-A36A-11D4-8136-005004D05498")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class MeasureDUTOutputClass : ItmMeasureDUTOutput, MeasureDUTOutput, _ItmMeasureDUTOutputEvents_Event {

        /// <summary>
        /// DispId values identify each member when the object is driven through IDispatch, so they
        /// must keep matching the COM type library; renumbering one breaks late-bound calls.
        /// Because these methods are not PreserveSig, a failing HRESULT from the COM side surfaces
        /// as a COMException instead of a return code.
        /// </summary>
        [DispId(15001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void Run();

        /// <summary>
        /// Like Run, it takes and returns nothing, so any outcome has to be read afterwards through
        /// the getters or the events declared at the end of the class.
        /// </summary>
        [DispId(15002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SynchronousRun();

        [DispId(15003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void Download();

        [DispId(15004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void Stop();

        /// <summary>
        /// All five strings are marshaled as BSTRs and dDelay as a plain double.
        /// CreateMeasurementEx takes the same arguments in the same order plus a trailing
        /// MeasTypeEnums, so switching to it only means adding that last argument.
        /// </summary>
        [DispId(15102)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void CreateMeasurement([In, MarshalAs(UnmanagedType.BStr)] string bstrServer, [In, MarshalAs(UnmanagedType.BStr)] string bstrPort, [In, MarshalAs(UnmanagedType.BStr)] string bstrAnalyzerSystem, [In, MarshalAs(UnmanagedType.BStr)] string bstrGeneratorSystem, [In, MarshalAs(UnmanagedType.BStr)] string bstrDelaySystem, [In] double dDelay);

        /// <summary>
        /// Unlike CreateMeasurement and CreateMeasurementEx, passes nothing across the interface.
        /// </summary>
        [DispId(15103)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void CreateMeasEx();

        /// <summary>
        /// The count is a short and pairs with GetAnalyzerSettingsName, which takes a short index
        /// into the same list.
        /// </summary>
        [DispId(15112)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  short GetAnalyzerSettingsCount();

        /// <summary>
        /// The BSTR result is converted to a managed string; a null BSTR arrives as null rather
        /// than as an empty string.
        /// </summary>
        [DispId(15113)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern  string GetAnalyzerSettingsName([In] short nIndex);

        /// <summary>
        /// Generator counterpart of GetAnalyzerSettingsCount, also a short paired with a name
        /// lookup by short index.
        /// </summary>
        [DispId(15114)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  short GetGeneratorSettingsCount();

        [DispId(15115)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern  string GetGeneratorSettingsName([In] short nIndex);

        /// <summary>
        /// lError is passed in and written back, so the numeric code arrives through the ref
        /// argument while the text is the return value; ResetLastMeasError, declared further down,
        /// is the argument-free call paired with it.
        /// </summary>
        [DispId(15180)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern  string GetLastMeasError([In, Out] ref int lError);

        /// <summary>
        /// GetPortId turns an index below this count into the port id that GetAnalyzerTermCount,
        /// the name getters and the involvement methods take.
        /// </summary>
        [DispId(15203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  short GetAnalyzerPortCount();

        /// <summary>
        /// Takes a port id, not a port index, so code that walks ports by position goes through
        /// GetPortId first.
        /// </summary>
        [DispId(15204)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  short GetAnalyzerTermCount([In] short nPortID);

        /// <summary>
        /// Index and id are separate parameters throughout this class (nIndex versus nPortID), and
        /// both are short, so passing one where the other is expected compiles without any warning.
        /// </summary>
        [DispId(15205)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  short GetPortId([In] short nIndex);

        /// <summary>
        /// Takes the terminal index first and the port id second, the reverse of the
        /// port-then-terminal order used by GetAnalyzerTermName, the involvement methods and the
        /// data readers.
        /// </summary>
        [DispId(15206)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  short GetTerminalId([In] short nIndex, [In] short nPortID);

        [DispId(15207)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern  string GetAnalyzerPortName([In] short nPortID);

        /// <summary>
        /// Takes port id then terminal id, the same order that the involvement and data methods
        /// use.
        /// </summary>
        [DispId(15208)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern  string GetAnalyzerTermName([In] short nPortID, [In] short nTermID);

        /// <summary>
        /// Paired with GetTermInvolved at dispatch id 15209. The bool uses the default COM
        /// marshaling, VARIANT_BOOL, so true and false cross as -1 and 0.
        /// </summary>
        [DispId(15210)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SetTermInvolved([In] short nPortID, [In] short nTermID, [In] bool newVal);

        [DispId(15209)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  bool GetTermInvolved([In] short nPortID, [In] short nTermID);

        /// <summary>
        /// Port-level counterpart of SetTermInvolved, taking only the port id; GetPortInvolved
        /// reads it back.
        /// </summary>
        [DispId(15212)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SetPortInvolved([In] short nPortID, [In] bool newVal);

        [DispId(15211)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  bool GetPortInvolved([In] short nPortID);

        /// <summary>
        /// The result is marshaled from a VARIANT into object, so the caller must check or cast its
        /// runtime type. lItemsRet is in/out: the caller's value goes in, and the count set by the
        /// COM side comes back.
        /// </summary>
        [DispId(15300)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern  object GetMeasData([In] short sPortId, [In] short sTermId, [In] int lStartItem, [In] int lItemCount, [In, Out] ref int lItemsRet);

        /// <summary>
        /// lDataItems is in/out, so the item count comes back through the argument and the method
        /// returns nothing; it takes the same port and terminal ids as GetMeasData.
        /// </summary>
        [DispId(15301)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void DataAvailable([In] short sPortId, [In] short sTermId, [In, Out] ref int lDataItems);

        /// <summary>
        /// LoadMeasurement and SaveMeasurement take only a file name sent as a BSTR; a failure
        /// surfaces as an exception from the returned HRESULT.
        /// </summary>
        [DispId(15403)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void LoadMeasurement([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [DispId(15404)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SaveMeasurement([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// ExecuteExport and ExecuteExportSample take no arguments; ShowExportOptions and
        /// ShowExportFormatOptions, further down, are the other members that deal with export.
        /// </summary>
        [DispId(15510)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void ExecuteExport();

        [DispId(15511)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void ExecuteExportSample();

        [DispId(15650)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void ShowProperties();

        /// <summary>
        /// Takes no arguments; the answer crosses as a VARIANT_BOOL.
        /// </summary>
        [DispId(15652)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  bool IsFWSConnected();

        /// <summary>
        /// Each Is...Available query pairs with the action declared after it (cut, copy, paste,
        /// delete). The actions return nothing, so the query is the way to learn beforehand whether
        /// an action applies.
        /// </summary>
        [DispId(15700)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  bool IsCutAvailable();

        /// <summary>
        /// CutToClipboard, CopyToClipboard and PasteFromClipboard all take the same bEmptyClipboard
        /// flag, while EditDelete takes bSelection instead.
        /// </summary>
        [DispId(15701)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void CutToClipboard([In] bool bEmptyClipboard);

        [DispId(15702)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  bool IsCopyAvailable();

        [DispId(15703)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void CopyToClipboard([In] bool bEmptyClipboard);

        [DispId(15704)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  bool IsPasteAvailable();

        [DispId(15705)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void PasteFromClipboard([In] bool bEmptyClipboard);

        [DispId(15706)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  bool IsEditDeleteAvailable();

        [DispId(15707)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void EditDelete([In] bool bSelection);

        /// <summary>
        /// All four arguments are inputs only; the window handle travels as an int, and lCommand
        /// and lData are passed through unchanged.
        /// </summary>
        [DispId(15800)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void MeasureWinHelp([In] int lWndHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrHelpPath, [In] int lCommand, [In] int lData);

        /// <summary>
        /// Each timing setter pairs a value with its unit. The number is read in the unit given: in
        /// seconds, or in unit intervals, as a fraction of the bit period.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SetTimingResolution([In] double dValue, [In] TimingUnitEnums tUnits);

        /// <summary>
        /// Both values are out parameters, so the number must be read in the returned tUnits, not
        /// in whatever unit the caller last passed to SetTimingResolution.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void GetTimingResolution(out double dValue, out TimingUnitEnums tUnits);

        /// <summary>
        /// Min and max clock-to-data-out are separate setter/getter pairs on dispatch ids 8 to 11.
        /// Each carries its own unit, so the two bounds can be set in different units.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SetMinClockToDataOut([In] double dValue, [In] TimingUnitEnums tUnits);

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void GetMinClockToDataOut(out double dValue, out TimingUnitEnums tUnits);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SetMaxClockToDataOut([In] double dValue, [In] TimingUnitEnums tUnits);

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void GetMaxClockToDataOut(out double dValue, out TimingUnitEnums tUnits);

        /// <summary>
        /// The max sample delay pair (12, 13) is declared before the min pair (14, 15), the reverse
        /// of the clock-to-data-out order.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SetMaxSampleDelay([In] double dValue, [In] TimingUnitEnums tUnits);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void GetMaxSampleDelay(out double dValue, out TimingUnitEnums tUnits);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SetMinSampleDelay([In] double dValue, [In] TimingUnitEnums tUnits);

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void GetMinSampleDelay(out double dValue, out TimingUnitEnums tUnits);

        /// <summary>
        /// Skew follows the same value-plus-unit pattern, and its getter returns both through out
        /// parameters.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SetMaxSkew([In] double dValue, [In] TimingUnitEnums tUnits);

        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void GetMaxSkew(out double dValue, out TimingUnitEnums tUnits);

        /// <summary>
        /// Phase margin uses the same pattern, with the unit decided per call.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SetMinPhaseMargin([In] double dValue, [In] TimingUnitEnums tUnits);

        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void GetMinPhaseMargin(out double dValue, out TimingUnitEnums tUnits);

        /// <summary>
        /// From here the setters name the value newVal, but it is still read in the tUnits passed
        /// with it.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SetMaxJitterRMS([In] double newVal, [In] TimingUnitEnums tUnits);

        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void GetMaxJitterRMS([In] ref double pVal, out TimingUnitEnums tUnits);

        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SetMaxJitterPtoP([In] double newVal, [In] TimingUnitEnums tUnits);

        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void GetMaxJitterPtoP([In] ref double pVal, out TimingUnitEnums tUnits);

        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SetMinMeanValue([In] double newVal, [In] TimingUnitEnums tUnits);

        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void GetMinMeanValue([In] ref double pVal, out TimingUnitEnums tUnits);

        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SetMaxMeanValue([In] double newVal, [In] TimingUnitEnums tUnits);

        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void GetMaxMeanValue([In] ref double pVal, [In] ref TimingUnitEnums tUnits);

        /// <summary>
        /// Associates a data port id with a clock port id, a clock terminal id and a ClockEdgeEnums
        /// edge. GetClockTerminal takes the same data port id and returns those three through out
        /// parameters.
        /// </summary>
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SetClockTerminal([In] short nDataPortID, [In] short nClockPortID, [In] short nClockTermID, [In] ClockEdgeEnums nClockEdge);

        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void GetClockTerminal([In] short nDataPortID, out short nClockPortID, out short nClockTermID, out ClockEdgeEnums nClockEdge);

        /// <summary>
        /// The double is returned directly, while pIsValid is in/out and written back beside it, so
        /// test the flag before using the number. GetTermCalculatedValue adds the terminal id and
        /// otherwise works the same way.
        /// </summary>
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  double GetPortCalculatedValue([In] short nPortID, [In] AnalysisFieldEnums nAnalysisTerm, [In, Out] ref bool pIsValid);

        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  double GetTermCalculatedValue([In] short nPortID, [In] short nTermID, [In] AnalysisFieldEnums nAnalysisTerm, [In, Out] ref bool pIsValid);

        /// <summary>
        /// Uses the same pIsValid convention as the calculated-value getters but returns a bool.
        /// GetMeasPassValue takes only the analysis field, with no port, terminal or validity flag.
        /// </summary>
        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  bool GetPortPassValue([In] short nPortID, [In] AnalysisFieldEnums nAnalysisTerm, [In, Out] ref bool pIsValid);

        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  bool GetTermPassValue([In] short nPortID, [In] short nTermID, [In] AnalysisFieldEnums nAnalysisTerm, [In, Out] ref bool pIsValid);

        /// <summary>
        /// All six outputs are ref, so C# requires them to be initialised before the call, and they
        /// are read afterwards. lDataIndex selects one point per call, so walking N points takes N
        /// round trips, whereas GetMeasData takes a start and a count.
        /// </summary>
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void GetDUTDataPoint([In] short nPortID, [In] short nTermID, [In] int lDataIndex, [In, Out] ref double dDelay, [In, Out] ref double dComparedBits, [In, Out] ref double dErroneousBits, [In, Out] ref double dErroneousZeros, [In, Out] ref double dErroneousOnes, [In, Out] ref bool bExtrapolatedFlag);

        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  bool GetMeasPassValue([In] AnalysisFieldEnums nAnalysisTerm);

        /// <summary>
        /// Has the same shape as GetDUTDataPoint but uses out parameters, so no initial values are
        /// needed; GetJitterMeasData is the counterpart that takes a start and a count.
        /// </summary>
        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void GetJitterDataPoint([In] short nPortID, [In] short nTermID, [In] int lDataIndex, out double dDelay, out double dBERdt, out double dBERdtZeros, out double dBERdtOnes, out bool bExtrapolatedFlag);

        /// <summary>
        /// Like GetMeasData, it returns a VARIANT as object, but lItemsRet is out here rather than
        /// ref, so no value is sent in.
        /// </summary>
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern  object GetJitterMeasData([In] short nPortID, [In] short nTermID, [In] int lStartItem, [In] int lItemCount, out int lItemsRet);

        [DispId(15901)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void ShowExportFormatOptions();

        [DispId(15900)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void ShowExportOptions();

        /// <summary>
        /// Extended form of CreateMeasurement with the measurement type appended last; its dispatch
        /// id sits among the settings ids, not next to 15102.
        /// </summary>
        [DispId(15116)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void CreateMeasurementEx([In, MarshalAs(UnmanagedType.BStr)] string bstrServer, [In, MarshalAs(UnmanagedType.BStr)] string bstrPort, [In, MarshalAs(UnmanagedType.BStr)] string bstrAnalyzerSystem, [In, MarshalAs(UnmanagedType.BStr)] string bstrGeneratorSystem, [In, MarshalAs(UnmanagedType.BStr)] string bstrDelaySystem, [In] double dDelay, [In] MeasTypeEnums measType);

        /// <summary>
        /// The unit comes first and the value is a plain ref that is passed in and written back.
        /// The threshold version takes ThresholdUnitEnums and the timing version takes
        /// TimingUnitEnums, so the caller picks the unit and receives the precision in it.
        /// </summary>
        [DispId(15952)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void GetMeasThresholdPrecision(ThresholdUnitEnums eUnits, ref double dValue);

        [DispId(15953)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void GetMeasTimingPrecision(TimingUnitEnums eUnits, ref double dValue);

        /// <summary>
        /// eTerm is a PassFailUseEnums code marshaled as its underlying int; GetPassFailUse reads
        /// the same flag back for the same code.
        /// </summary>
        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SetPassFailUse([In] PassFailUseEnums eTerm, [In] bool newVal);

        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  bool GetPassFailUse([In] PassFailUseEnums eTerm);

        /// <summary>
        /// Here the unit comes before the value, unlike the Set...(value, unit) setters above.
        /// GetPassFailValueTiming passes eUnits by ref, so read the returned double in whatever
        /// unit eUnits holds after the call.
        /// </summary>
        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SetPassFailValueTiming([In] PassFailValueEnums eTerm, [In] TimingUnitEnums eUnits, [In] double newVal);

        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  double GetPassFailValueTiming([In] PassFailValueEnums eTerm, [In, Out] ref TimingUnitEnums eUnits);

        /// <summary>
        /// Pairs with GetLastMeasError; takes and returns nothing.
        /// </summary>
        [DispId(15181)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void ResetLastMeasError();

        /// <summary>
        /// Comment text crosses as a BSTR in both directions; ShowCommentTextControl takes a
        /// bSelection flag, as EditDelete does.
        /// </summary>
        [DispId(15710)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern  string GetSelectedCommentText();

        [DispId(15711)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void SetSelectedCommentText([In, MarshalAs(UnmanagedType.BStr)] string newVal);

        [DispId(15712)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void ShowCommentTextControl([In] bool bSelection);

        /// <summary>
        /// Each event is implemented by the interop layer: adding the first handler connects to the
        /// source interface named on the class, and handlers then run when the COM object fires.
        /// The four delegate types are distinct, so each event has its own signature.
        /// </summary>
        public virtual extern event _ItmMeasureDUTOutputEvents_OnMeasurementCompleteEventHandler OnMeasurementComplete;

        public virtual extern event _ItmMeasureDUTOutputEvents_OnMeasDataAvailableEventHandler OnMeasDataAvailable;

        public virtual extern event _ItmMeasureDUTOutputEvents_OnMeasurementStateEventHandler OnMeasurementState;

        public virtual extern event _ItmMeasureDUTOutputEvents_OnMeasurementProgressEventHandler OnMeasurementProgress;
    }

    /// <summary>
    /// Explicit values run from 0 to 12 with no gaps; they cross COM as ints, so they must keep
    /// matching the COM type library and must not be renumbered.
    /// </summary>
    public enum PassFailUseEnums{
        
        PFE_DUTOutputPassFail = 0,
        
        PFE_ClockToDataOut = 1,
        
        PFE_PhaseMargin = 2,
        
        PFE_Skew = 3,
        
        PFE_SampleDelay = 4,
        
        PFE_JitterPassFail = 5,
        
        PFE_TotalJitterRMS = 6,
        
        PFE_TotalJitterPtoP = 7,
        
        PFE_JitterMean = 8,
        
        PFE_RandomJitterRMS = 9,
        
        PFE_DeterministicJitter = 10,
        
        PFE_EstTotalJitter = 11,
        
        PFE_FtjUncertainty = 12,
    }
}
