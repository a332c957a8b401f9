/*
 * Connects .NET delegates to a COM object's outgoing notifications through its connection point.
 * The connection point is looked up lazily on the first subscription. Each added handler gets its
 * own sink helper, which is advised on that point and kept in a list along with the cookie the
 * advise call returned. Removal finds the first helper holding an equal delegate and unadvises it
 * by cookie; when that was the last helper, it releases the connection point and drops the list,
 * so the next add starts over. All add and remove calls lock on the provider instance.
 */
namespace RemviewerLib {
    using System;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    internal sealed partial class _IViewerEvents_EventProvider : _IViewerEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set once by the constructor, and queried by Init each time the connection point has to
        /// be looked up again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per subscribed handler of either event kind; Init creates it, and
        /// it is nulled together with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null until the first add and again after the last handler is removed; the add methods
        /// treat null as the signal to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Must run under the lock and only while m_ConnectionPoint is null, because it replaces
        /// the helper list.
        /// </summary>
        private void Init() {
            Guid eventsInterfaceId = new Guid(new byte[] {
                        202,
                        66,
                        54,
                        78,
                        1,
                        194,
                        21,
                        76,
                        133,
                        28,
                        45,
                        150,
                        11,
                        75,
                        164,
                        220});
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_OnStateChange(_IViewerEvents_OnStateChangeEventHandler handler) {
            // Locking on the instance keeps concurrent adds and removes from racing on the lazy
            // Init or the shared list.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IViewerEvents_SinkHelper sinkHelper = new _IViewerEvents_SinkHelper();
                int cookie = 0;
                // The returned cookie is stored on the helper so that remove can later unadvise
                // exactly this registration.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnStateChangeDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnStateChange(_IViewerEvents_OnStateChangeEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    // The count is read before any removal, and the loop breaks right after
                    // RemoveAt, so the stale bound is never used once the list has changed.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _IViewerEvents_SinkHelper sinkHelper = ((_IViewerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Delegate equality compares target and method, so a handler added twice
                        // needs two removes; helpers for the other event have a null delegate here
                        // and are skipped.
                        if ((((sinkHelper.m_OnStateChangeDelegate != null) 
                                    && sinkHelper.m_OnStateChangeDelegate.Equals(handler)) 
                                    == true)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // A count of 1 means this was the last helper of either kind, so the
                            // point is released and both fields are nulled, and the next add runs
                            // Init again.
                            if ((count == 1)) {
                                ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same flow as add_OnStateChange, but the helper carries the time-out warning delegate.
        /// </summary>
        public void add_OnTimeOutWarning(_IViewerEvents_OnTimeOutWarningEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IViewerEvents_SinkHelper sinkHelper = new _IViewerEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnTimeOutWarningDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on the time-out warning delegate; because the list is shared, a remaining
        /// state-change helper keeps the connection point alive.
        /// </summary>
        public void remove_OnTimeOutWarning(_IViewerEvents_OnTimeOutWarningEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _IViewerEvents_SinkHelper sinkHelper = ((_IViewerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if ((((sinkHelper.m_OnTimeOutWarningDelegate != null) 
                                    && sinkHelper.m_OnTimeOutWarningDelegate.Equals(handler)) 
                                    == true)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1)) {
                                ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Nothing is connected here; the first add does that through Init.
        /// </summary>
        public _IViewerEvents_EventProvider(object connectionPointContainer) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer));
        }

        public void Dispose() {
            // Releases what the finalizer would, then SuppressFinalize stops the garbage collector
            // from doing it a second time.
            this.Release();
            System.GC.SuppressFinalize(this);
        }
    }
}
