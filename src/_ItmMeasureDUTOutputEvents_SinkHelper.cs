/*
 * Receives event callbacks through the _ItmMeasureDUTOutputEvents interface and forwards each one
 * to its matching delegate field, doing nothing when that field is null. The four delegate fields
 * and the m_dwCookie int are public and start cleared, so whoever creates the sink must assign the
 * handlers. Only code in this assembly can create it, because the constructor is internal. Nothing
 * here reads the cookie. The enums that follow give names to integer values, and some values carry
 * two names.
 */
namespace TM_DUT_OUTPUT_Lib {
    
    
    /// <summary>
    /// ClassInterfaceType.None keeps COM from generating a class interface, so COM clients reach
    /// this object only through the event interface it implements. FHidden hides it from
    /// type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ItmMeasureDUTOutputEvents_SinkHelper : _ItmMeasureDUTOutputEvents {
        internal _ItmMeasureDUTOutputEvents_SinkHelper() {
            m_dwCookie = 0;
            m_OnMeasurementCompleteDelegate = null;
            m_OnMeasDataAvailableDelegate = null;
            m_OnMeasurementStateDelegate = null;
            m_OnMeasurementProgressDelegate = null;
        }
        
        public _ItmMeasureDUTOutputEvents_OnMeasurementCompleteEventHandler m_OnMeasurementCompleteDelegate;
        
        public _ItmMeasureDUTOutputEvents_OnMeasDataAvailableEventHandler m_OnMeasDataAvailableDelegate;
        
        public _ItmMeasureDUTOutputEvents_OnMeasurementStateEventHandler m_OnMeasurementStateDelegate;
        
        public _ItmMeasureDUTOutputEvents_OnMeasurementProgressEventHandler m_OnMeasurementProgressDelegate;
        
        public int m_dwCookie;
        
        /// <summary>
        /// If no handler is set, the callback returns without effect, so the COM source sees a
        /// normal return either way; the other three forwarders behave the same.
        /// </summary>
        public void OnMeasurementComplete(int lStatus) {
            if ((this.m_OnMeasurementCompleteDelegate != null)) {
                this.m_OnMeasurementCompleteDelegate(lStatus);
            }
        }
        
        public void OnMeasDataAvailable(int lItemCount) {
            if ((this.m_OnMeasDataAvailableDelegate != null)) {
                this.m_OnMeasDataAvailableDelegate(lItemCount);
            }
        }
        
        public void OnMeasurementState(int eMeasState) {
            if ((this.m_OnMeasurementStateDelegate != null)) {
                this.m_OnMeasurementStateDelegate(eMeasState);
            }
        }
        
        public void OnMeasurementProgress(MeasProgressTypeEnums eType, string bstrStatus, double dProgress) {
            if ((this.m_OnMeasurementProgressDelegate != null)) {
                this.m_OnMeasurementProgressDelegate(eType, bstrStatus, dProgress);
            }
        }
    }
    
    public enum AnalysisFieldEnums {
        
        SampleDelay = 0,
        
        Skew = 1,
        
        PhaseMargin = 2,
        
        ClockToMin = 3,
        
        ClockToMax = 4,
        
        JitterRMS = 5,
        
        JitterPtoP = 6,
        
        JitterMean = 7,
        
        AllAnalysis = 8,
        
        /// <summary>
        /// The AT_ names from here through AT_AllAnalysis repeat the values 0 to 8, so
        /// (AnalysisFieldEnums)5 equals both JitterRMS and AT_TotalJitterRMS. Comparisons work with
        /// either name, but ToString on such a value may print either one. Values 9 to 16 have only
        /// AT_ names.
        /// </summary>
        AT_SampleDelay = 0,
        
        AT_Skew = 1,
        
        AT_PhaseMargin = 2,
        
        AT_ClockToDataOutMin = 3,
        
        AT_ClockToDataOutMax = 4,
        
        AT_TotalJitterRMS = 5,
        
        AT_TotalJitterPtoP = 6,
        
        AT_JitterMean = 7,
        
        AT_AllAnalysis = 8,
        
        AT_LeftRSquared = 9,
        
        AT_RightRSquared = 10,
        
        AT_LeftNrPts = 11,
        
        AT_RightNrPts = 12,
        
        AT_DeterministicJitter = 13,
        
        AT_RandomJitter = 14,
        
        AT_EstTotalJitter = 15,
        
        AT_FtjUncertainty = 16,
    }
    
    public enum AnalyzeEnums {
        
        AllErrors = 0,
        
        ErrorsIf0s = 1,
        
        ErrorsIf1s = 2,
    }
    
    public enum CalcMeasEnums {
        
        Errors = 0,
        
        BERThreshold = 1,
    }
    
    public enum ClockEdgeEnums {
        
        /// <summary>
        /// EdgeNone is -1, so default(ClockEdgeEnums), a zeroed field or an uninitialized array
        /// element reads as EdgePositive rather than EdgeNone.
        /// </summary>
        EdgeNone = -1,
        
        EdgePositive = 0,
        
        EdgeNegative = 1,
        
        EdgeBoth = 2,
    }
    
    public enum ExportDataEnums {
        
        BER = 0,
        
        ALL = 1,
    }
}
