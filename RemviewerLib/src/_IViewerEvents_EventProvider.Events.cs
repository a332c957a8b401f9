/*
 * The other part of the event provider: the event interface's events, served by the add_/remove_
 * methods, and the release of the connection point when the provider is disposed or collected.
 */
namespace RemviewerLib {
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class _IViewerEvents_EventProvider {

        event _IViewerEvents_OnStateChangeEventHandler _IViewerEvents_Event.OnStateChange {
            add { add_OnStateChange(value); }
            remove { remove_OnStateChange(value); }
        }

        event _IViewerEvents_OnTimeOutWarningEventHandler _IViewerEvents_Event.OnTimeOutWarning {
            add { add_OnTimeOutWarning(value); }
            remove { remove_OnTimeOutWarning(value); }
        }

        ~_IViewerEvents_EventProvider() {
            Release();
        }

        /// <summary>
        /// Unadvises every sink still attached and releases the connection point.
        /// </summary>
        private void Release() {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint != null) {
                    foreach (_IViewerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) {
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            catch (Exception) {
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Releases a COM connection point; a managed one (the viewer stand-in) needs no release.
        /// </summary>
        private static void ReleaseComObject(object connectionPoint) {
            if (Marshal.IsComObject(connectionPoint)) {
                Marshal.ReleaseComObject(connectionPoint);
            }
        }
    }
}
