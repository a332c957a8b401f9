// Stand-in for the remote viewer ActiveX control (the COM object that RemviewerLib.ViewerClass
// wraps): a plain object that plays the connection-point container and raises the session states.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace RemviewerLib.StandIn
{
    /// <summary>
    /// Viewer control: sessions, and _IViewerEvents delivered to the sinks advised on its connection point.
    /// </summary>
    public class ViewerControl : Viewer, IConnectionPointContainer, IConnectionPoint
    {
        #region Variables
        private readonly Dictionary<int, _IViewerEvents> sinks = new Dictionary<int, _IViewerEvents>();
        private int lastCookie;
        private teSessionState state = teSessionState.teDisconnected;
        private _IViewerEvents_Event provider;
        #endregion

        #region Events
        /// <summary>
        /// The event provider named by the event interface, created over this control as the runtime does for a COM object.
        /// </summary>
        private _IViewerEvents_Event Provider
        {
            get
            {
                if (provider == null)
                {
                    ComEventInterfaceAttribute events = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(
                        typeof(_IViewerEvents_Event), typeof(ComEventInterfaceAttribute));
                    provider = (_IViewerEvents_Event)Activator.CreateInstance(events.EventProvider, this);
                }
                return provider;
            }
        }

        public event _IViewerEvents_OnStateChangeEventHandler OnStateChange
        {
            add { Provider.OnStateChange += value; }
            remove { Provider.OnStateChange -= value; }
        }

        public event _IViewerEvents_OnTimeOutWarningEventHandler OnTimeOutWarning
        {
            add { Provider.OnTimeOutWarning += value; }
            remove { Provider.OnTimeOutWarning -= value; }
        }
        #endregion

        #region IViewer
        /// <summary>
        /// Connects: raises Connecting then Connected; false without parameters or while a session is open.
        /// </summary>
        public bool StartSession(ConnectionConfig parameters)
        {
            if (parameters == null || state != teSessionState.teDisconnected)
                return false;
            SetState(teSessionState.teConnecting);
            SetState(teSessionState.teConnected);
            return true;
        }

        public void TerminateSession()
        {
            if (state != teSessionState.teDisconnected)
                SetState(teSessionState.teDisconnected);
        }

        /// <summary>
        /// Nothing is rendered or sent to a station here.
        /// </summary>
        public void SendKeySequence(teKeySequence KeySequence)
        {
        }

        public void Refresh()
        {
        }

        public void ResetTimeOutTimer()
        {
        }

        private void SetState(teSessionState newState)
        {
            state = newState;
            foreach (_IViewerEvents sink in new List<_IViewerEvents>(sinks.Values))
                sink.OnStateChange(newState);
        }
        #endregion

        #region Connection point
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_IViewerEvents).GUID)
                throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
            ppCP = this;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = typeof(_IViewerEvents).GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (_IViewerEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            sinks.Remove(dwCookie);
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    /// <summary>
    /// Connection parameters object handed to StartSession.
    /// </summary>
    public class ConnectionConfigClass : ConnectionConfig
    {
    }
}
