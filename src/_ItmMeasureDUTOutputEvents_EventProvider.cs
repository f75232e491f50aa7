/*
 * Connects .NET event subscriptions on _ItmMeasureDUTOutputEvents_Event to a COM connection point
 * on the container object given to the constructor. The connection point is looked up lazily by
 * Init on the first add. Each add advises a new sink helper, stores the returned cookie and the
 * handler in it, and appends it to one shared list that serves all four events. Each remove
 * unadvises the first matching helper. When the last helper of any kind goes, the connection point
 * is released and the next add reconnects. Dispose unadvises whatever remains, and every method
 * locks on the provider instance.
 */
namespace TM_DUT_OUTPUT_Lib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    internal sealed partial class _ItmMeasureDUTOutputEvents_EventProvider : _ItmMeasureDUTOutputEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Supplied by the constructor and used only by Init to find the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per add call for all four events together. It is null before the
        /// first add and again after the last removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not connected. Every add checks it and calls Init, and the last successful
        /// remove sets it back to null together with the helper list.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Finds the connection point for the events interface by that interface's GUID and starts
        /// an empty helper list. It is only reached from an add, under the lock, while
        /// m_ConnectionPoint is null, so it never discards live helpers.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            System.Guid tmpIID = typeof(_ItmMeasureDUTOutputEvents).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Each call advises a fresh helper, even for a handler already added. The same delegate
        /// added twice therefore gets two cookies and two list entries, and it needs two removes.
        /// </summary>
        public void add_OnMeasurementComplete(_ItmMeasureDUTOutputEvents_OnMeasurementCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _ItmMeasureDUTOutputEvents_SinkHelper tmpSinkHelper = new _ItmMeasureDUTOutputEvents_SinkHelper();
                int tmpCookie = 0;
                // Advise hands back the cookie that Unadvise needs later. If Advise throws,
                // nothing is added to the list and the finally block still releases the lock.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnMeasurementCompleteDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes only the first helper whose OnMeasurementComplete delegate equals the handler.
        /// Helpers added for the other events have null in this slot and are skipped. An unknown
        /// handler, or a null list, leaves everything unchanged.
        /// </summary>
        public void remove_OnMeasurementComplete(_ItmMeasureDUTOutputEvents_OnMeasurementCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    for (int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        _ItmMeasureDUTOutputEvents_SinkHelper tmpSinkHelper = ((_ItmMeasureDUTOutputEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnMeasurementCompleteDelegate != null) 
                                    && tmpSinkHelper.m_OnMeasurementCompleteDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // tmpCount was read before RemoveAt, so tmpCount > 1 means other
                            // helpers for any event still remain. For example, with 3 helpers, one
                            // removal leaves 2 and the connection point stays advised. With 1
                            // helper, the removed helper was the last, so the connection point is
                            // released.
                            if ((tmpCount > 1))
                            {
                                // Breaking straight after RemoveAt also keeps the loop from
                                // reading indexes that shifted down after the removal.
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // Clearing both fields makes the next add of any event call Init again
                            // and obtain a new connection point.
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_OnMeasurementComplete. The only difference is that the handler goes in
        /// the OnMeasDataAvailable slot of the new helper.
        /// </summary>
        public void add_OnMeasDataAvailable(_ItmMeasureDUTOutputEvents_OnMeasDataAvailableEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _ItmMeasureDUTOutputEvents_SinkHelper tmpSinkHelper = new _ItmMeasureDUTOutputEvents_SinkHelper();
                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnMeasDataAvailableDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same matching and teardown rules as remove_OnMeasurementComplete, applied to the
        /// OnMeasDataAvailable slot.
        /// </summary>
        public void remove_OnMeasDataAvailable(_ItmMeasureDUTOutputEvents_OnMeasDataAvailableEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    for (int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        _ItmMeasureDUTOutputEvents_SinkHelper tmpSinkHelper = ((_ItmMeasureDUTOutputEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnMeasDataAvailableDelegate != null) 
                                    && tmpSinkHelper.m_OnMeasDataAvailableDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_OnMeasurementComplete, with the handler stored in the
        /// OnMeasurementState slot.
        /// </summary>
        public void add_OnMeasurementState(_ItmMeasureDUTOutputEvents_OnMeasurementStateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _ItmMeasureDUTOutputEvents_SinkHelper tmpSinkHelper = new _ItmMeasureDUTOutputEvents_SinkHelper();
                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnMeasurementStateDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same matching and teardown rules as remove_OnMeasurementComplete, applied to the
        /// OnMeasurementState slot.
        /// </summary>
        public void remove_OnMeasurementState(_ItmMeasureDUTOutputEvents_OnMeasurementStateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    for (int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        _ItmMeasureDUTOutputEvents_SinkHelper tmpSinkHelper = ((_ItmMeasureDUTOutputEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnMeasurementStateDelegate != null) 
                                    && tmpSinkHelper.m_OnMeasurementStateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_OnMeasurementComplete, with the handler stored in the
        /// OnMeasurementProgress slot.
        /// </summary>
        public void add_OnMeasurementProgress(_ItmMeasureDUTOutputEvents_OnMeasurementProgressEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _ItmMeasureDUTOutputEvents_SinkHelper tmpSinkHelper = new _ItmMeasureDUTOutputEvents_SinkHelper();
                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnMeasurementProgressDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same matching and teardown rules as remove_OnMeasurementComplete, applied to the
        /// OnMeasurementProgress slot.
        /// </summary>
        public void remove_OnMeasurementProgress(_ItmMeasureDUTOutputEvents_OnMeasurementProgressEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    for (int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        _ItmMeasureDUTOutputEvents_SinkHelper tmpSinkHelper = ((_ItmMeasureDUTOutputEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnMeasurementProgressDelegate != null) 
                                    && tmpSinkHelper.m_OnMeasurementProgressDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // The count covers helpers of every event. Removing the last progress
                            // handler keeps the connection point while a handler for another event
                            // is still listed.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Explicit interface event. += and -= through the interface go to the public add and
        /// remove methods, so they share the same lock and helper list.
        /// </summary>
        event _ItmMeasureDUTOutputEvents_OnMeasurementCompleteEventHandler _ItmMeasureDUTOutputEvents_Event.OnMeasurementComplete
        {
            add
            {
                this.add_OnMeasurementComplete(value);
            }
            remove
            {
                this.remove_OnMeasurementComplete(value);
            }
        }
        
        event _ItmMeasureDUTOutputEvents_OnMeasDataAvailableEventHandler _ItmMeasureDUTOutputEvents_Event.OnMeasDataAvailable
        {
            add
            {
                this.add_OnMeasDataAvailable(value);
            }
            remove
            {
                this.remove_OnMeasDataAvailable(value);
            }
        }
        
        event _ItmMeasureDUTOutputEvents_OnMeasurementStateEventHandler _ItmMeasureDUTOutputEvents_Event.OnMeasurementState
        {
            add
            {
                this.add_OnMeasurementState(value);
            }
            remove
            {
                this.remove_OnMeasurementState(value);
            }
        }
        
        event _ItmMeasureDUTOutputEvents_OnMeasurementProgressEventHandler _ItmMeasureDUTOutputEvents_Event.OnMeasurementProgress
        {
            add
            {
                this.add_OnMeasurementProgress(value);
            }
            remove
            {
                this.remove_OnMeasurementProgress(value);
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the container does not implement
        /// IConnectionPointContainer. No connection point is looked up here; that waits for the
        /// first add.
        /// </summary>
        public _ItmMeasureDUTOutputEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs the cleanup in Finalize, then asks the garbage collector not to run a finalizer for
        /// this object.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Unadvises every sink, whichever event it was added for, and releases the connection
        /// point. A failure is swallowed, as in a finalizer.
        /// </summary>
        public void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point means nothing was added, or the last remove already
                // released it, so there is nothing to undo. The list is non-null here because Init
                // sets both fields together and remove clears both together.
                if ((m_ConnectionPoint != null))
                {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    for (int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1))
                    {
                        _ItmMeasureDUTOutputEvents_SinkHelper tmpSinkHelper = ((_ItmMeasureDUTOutputEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                        // Unadvise is called with each stored cookie in list order. An exception
                        // here skips the remaining cookies and the release, and the catch below
                        // absorbs it.
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
