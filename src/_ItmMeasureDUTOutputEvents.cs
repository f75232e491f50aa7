/*
 * Declares managed interop types for a COM measurement component: integer-valued option enums, an
 * IDispatch source interface whose methods the component calls back through fixed DispIds, one
 * delegate per callback with a matching signature, and a .NET event interface. The event
 * interface's attribute ties it to the source interface and a provider type, so clients can
 * subscribe with ordinary += handlers instead of implementing the source interface themselves.
 */
namespace TM_DUT_OUTPUT_Lib
{
	using System;
	using System.Runtime.InteropServices;
    
    /// <summary>
    /// Enum values cross the COM boundary as plain integers, so these numbers, consecutive from 0
    /// to 13, must match what the component expects; renumbering a member silently changes which
    /// limit it selects.
    /// </summary>
    public enum PassFailValueEnums
    {
        PFV_ClockToDataOutMin = 0,
        PFV_ClockToDataOutMax = 1,
        PFV_PhaseMarginMin = 2,
        PFV_SkewMax = 3,
        PFV_SampleDelayMin = 4,
        PFV_SampleDelayMax = 5,
        PFV_TotalJitterRMSMax = 6,
        PFV_TotalJitterPtoPMax = 7,
        PFV_JitterMeanMin = 8,
        PFV_JitterMeanMax = 9,
        PFV_RandomJitterRMSMax = 10,
        PFV_DeterministicJitterMax = 11,
        PFV_EstTotalJitterMax = 12,
        PFV_FtjUncertaintyMax = 13,
    }
    
    
    
    /// <summary>
    /// Each member's value equals the number it spells, from 0 to 10.
    /// </summary>
    public enum PrecisionEnums
    {
        Zero = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7,
        Eight = 8,
        Nine = 9,
        Ten = 10,
    }
    
    
    
    public enum SamplingDelayEnums
    {
        Relative = 0,
        Absolute = 1,
    }
    
    
    
    public enum ScaleEnums
    {
        Logarithmic = 0,
        Linear = 1,
    }
    
    
    
    public enum ThresholdUnitEnums
    {
        Volts = 0,
        Watts = 1,
        dBm = 2,
    }
    
    
    
    public enum TimeResOptimizationEnums
    {
        TRO_None = 0,
        TRO_EdgeRes = 1,
        TRO_FTJitter = 2,
    }
    
    
    
    public enum TimingUnitEnums
    {
        UnitInterval = 0,
        Seconds = 1,
    }
    
    
    
    /// <summary>
    /// Member names step down one power of ten per value with an offset of six: value 0 names E-6,
    /// value 6 is TJ_EMinusTwelve, and value 9 is TJ_EMinusFifthteen.
    /// </summary>
    public enum TotalJitterEnums
    {
        TJ_EMinusSix = 0,
        TJ_EMinusSeven = 1,
        TJ_EMinusEight = 2,
        TJ_EMinusNine = 3,
        TJ_EMinusTen = 4,
        TJ_EMinusEleven = 5,
        TJ_EMinusTwelve = 6,
        TJ_EMinusThirdteen = 7,
        TJ_EMinusFourteen = 8,
        TJ_EMinusFifthteen = 9,
    }
    
    
    
    public enum ViewTypeEnums
    {
        BERvsSampleDelay = 0,
        Jitter = 1,
    }

    /// <summary>
    /// ComImport with InterfaceIsIDispatch means callbacks arrive through IDispatch by dispatch ID
    /// rather than by vtable order, so the DispId on each method decides which one runs, not its
    /// position in the interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("A6C230CB-A36A-11D4-8136-005004D05498")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ItmMeasureDUTOutputEvents
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(20000)]
        void OnMeasurementComplete(int lStatus);
        
        [System.Runtime.InteropServices.DispIdAttribute(20001)]
        void OnMeasDataAvailable(int lItemCount);
        
        [System.Runtime.InteropServices.DispIdAttribute(20002)]
        void OnMeasurementState(int eMeasState);
        
        /// <summary>
        /// The status text is marshalled from a COM BSTR into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20003)]
        void OnMeasurementProgress(MeasProgressTypeEnums eType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStatus, double dProgress);
    }

    /// <summary>
    /// Each delegate mirrors one source method's parameters exactly, so the component's arguments
    /// can be handed straight to subscribed handlers; ComVisible(false) keeps the delegates out of
    /// COM type exports.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ItmMeasureDUTOutputEvents_OnMeasurementCompleteEventHandler(int lStatus);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ItmMeasureDUTOutputEvents_OnMeasDataAvailableEventHandler(int lItemCount);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ItmMeasureDUTOutputEvents_OnMeasurementStateEventHandler(int eMeasState);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ItmMeasureDUTOutputEvents_OnMeasurementProgressEventHandler(MeasProgressTypeEnums eType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStatus, double dProgress);

    /// <summary>
    /// The runtime uses this attribute to route adding and removing handlers on these events
    /// through the provider type, which manages the connection-point link to the COM component.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_ItmMeasureDUTOutputEvents), typeof(_ItmMeasureDUTOutputEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface _ItmMeasureDUTOutputEvents_Event
    {
        
        event _ItmMeasureDUTOutputEvents_OnMeasurementCompleteEventHandler OnMeasurementComplete;
        
        event _ItmMeasureDUTOutputEvents_OnMeasDataAvailableEventHandler OnMeasDataAvailable;
        
        event _ItmMeasureDUTOutputEvents_OnMeasurementStateEventHandler OnMeasurementState;
        
        event _ItmMeasureDUTOutputEvents_OnMeasurementProgressEventHandler OnMeasurementProgress;
    }
}
