/*
 * Declares the COM interop surface for a remote viewer control: the dual IViewer interface for
 * commands, the _IViewerEvents dispatch interface the control calls back on, and the .NET-side
 * event interface and delegates that expose those callbacks as ordinary C# events.
 * _IViewerEvents_SinkHelper implements the callback interface and forwards each call to whichever
 * delegate is stored in it. Each enum appears twice with the same integer values, and the member
 * signatures here use the te-prefixed set. DispIds and GUIDs must stay equal to the component's
 * own, because COM binds by them rather than by name.
 */
#pragma warning disable CS1591

namespace RemviewerLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Receives the COM callbacks for one subscription and relays them to the stored managed
    /// handler; with no handler stored, a callback is ignored.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IViewerEvents_SinkHelper : _IViewerEvents
    {
        /// <summary>
        /// Starts at zero and is a public field, so whatever creates the sink can store the
        /// subscription cookie here.
        /// </summary>
        public int m_dwCookie;
        public _IViewerEvents_OnStateChangeEventHandler m_OnStateChangeDelegate;
        public _IViewerEvents_OnTimeOutWarningEventHandler m_OnTimeOutWarningDelegate;

        public void OnStateChange(teSessionState state)
        {
            // Reading the field into a local first means a handler cleared on another thread
            // between the null check and the call cannot cause a null invocation.
            _IViewerEvents_OnStateChangeEventHandler onStateChangeDelegate = this.m_OnStateChangeDelegate;
            if (onStateChangeDelegate != null)
            {
                onStateChangeDelegate(state);
            }
        }

        public void OnTimeOutWarning(uint remaining)
        {
            // Same local-copy pattern as OnStateChange; the remaining value is passed through
            // unchanged.
            _IViewerEvents_OnTimeOutWarningEventHandler onTimeOutWarningDelegate = this.m_OnTimeOutWarningDelegate;
            if (onTimeOutWarningDelegate != null)
            {
                onTimeOutWarningDelegate(remaining);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create sinks; everything starts empty.
        /// </summary>
        internal _IViewerEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnStateChangeDelegate = null;
            this.m_OnTimeOutWarningDelegate = null;
        }
    }

    /// <summary>
    /// Pure IDispatch callback interface, so the control invokes these methods by DispId 1 and 2,
    /// not by vtable order.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("4E3642CA-C201-4C15-851C-2D960B4BA4DC")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IViewerEvents
    {
        [DispId(1)]
        void OnStateChange([ComAliasName("RemviewerLib.teSessionState")] teSessionState currenState);

        [DispId(2)]
        void OnTimeOutWarning(uint remaining);
    }

    /// <summary>
    /// ComEventInterface tells the runtime to implement these events through the named provider
    /// type, which links .NET subscriptions to the _IViewerEvents callbacks.
    /// </summary>
    [ComEventInterface(typeof(_IViewerEvents), typeof(_IViewerEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IViewerEvents_Event
    {
        event _IViewerEvents_OnStateChangeEventHandler OnStateChange;

        event _IViewerEvents_OnTimeOutWarningEventHandler OnTimeOutWarning;
    }

    /// <summary>
    /// Same values as teColorLevel but without a GUID; no member here takes this type.
    /// </summary>
    public enum ColorLevel
    {
        te8Colors = 0,
        te64Colors = 1,
        te256Colors = 2,
        teFullColor = 3,
    }

    /// <summary>
    /// Session parameters handed to StartSession; the files read none of its members.
    /// </summary>
    public interface ConnectionConfig
    {
    }

    public enum ConnectionMethod
    {
        teMethodDirect = 0,
        teMethodRouter = 1,
    }

    public enum EncodeType
    {
        teEncodeRAW = 0,
        teEncodeZRLE = 1,
        teEncodeHextile = 2,
    }

    /// <summary>
    /// Dual interface: callable through the vtable or through IDispatch by DispId, so both the
    /// method order and the ids must match the component.
    /// </summary>
    [ComImport]
    [Guid("19F1564F-2760-4D4F-95D4-2D962121A900")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IViewer
    {
        /// <summary>
        /// The bool result is marshalled from the COM return value; the parameter is passed as an
        /// interface pointer.
        /// </summary>
        [DispId(1)]
        bool StartSession([In, MarshalAs(UnmanagedType.Interface)] ConnectionConfig parameters);

        [DispId(2)]
        void TerminateSession();

        [DispId(18)]
        void SendKeySequence([In, ComAliasName("RemviewerLib.teKeySequence")] teKeySequence KeySequence);

        [DispId(19)]
        void Refresh();

        [DispId(22)]
        void ResetTimeOutTimer();
    }

    public enum KeySequence
    {
        teCtrlAltSup = 0,
        teCtrlEsc = 1,
    }

    public enum ProtocolVersion
    {
        teVersion70 = 0,
        teVersion71 = 1,
        teVersion80 = 2,
    }

    public enum ScrollMode
    {
        teStretch = 0,
        teManual = 1,
        teAutomatic = 2,
    }

    public enum SessionState
    {
        teDisconnected = 0,
        teConnecting = 1,
        teConnected = 2,
    }

    /// <summary>
    /// Shares IViewer's GUID, and the CoClass attribute lets C# code write new Viewer() to create a
    /// ViewerClass instance.
    /// </summary>
    [ComImport]
    [Guid("19F1564F-2760-4D4F-95D4-2D962121A900")]
    [CoClass(typeof(ViewerClass))]
    public interface Viewer : IViewer, _IViewerEvents_Event
    {
    }

    /// <summary>
    /// The extern members have no bodies; the runtime routes each call to the created COM object,
    /// and the ComSourceInterfaces string names the callback interface with a double-null ending.
    /// </summary>
    [ComImport]
    [Guid("CCCE251F-5F76-4CE2-8715-B6D58A88C269")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("RemviewerLib._IViewerEvents\0\0")]
    public class ViewerClass : IViewer, Viewer, _IViewerEvents_Event
    {
        [DispId(1)]
        public virtual extern bool StartSession([In, MarshalAs(UnmanagedType.Interface)] ConnectionConfig parameters);

        [DispId(2)]
        public virtual extern void TerminateSession();

        [DispId(18)]
        public virtual extern void SendKeySequence([In, ComAliasName("RemviewerLib.teKeySequence")] teKeySequence KeySequence);

        [DispId(19)]
        public virtual extern void Refresh();

        [DispId(22)]
        public virtual extern void ResetTimeOutTimer();

        public virtual extern event _IViewerEvents_OnStateChangeEventHandler OnStateChange;

        public virtual extern event _IViewerEvents_OnTimeOutWarningEventHandler OnTimeOutWarning;
    }

    [ComVisible(false)]
    public delegate void _IViewerEvents_OnStateChangeEventHandler(
        [ComAliasName("RemviewerLib.teSessionState")] teSessionState currenState);

    [ComVisible(false)]
    public delegate void _IViewerEvents_OnTimeOutWarningEventHandler(uint remaining);

    /// <summary>
    /// These GUID-tagged enums are the types the COM signatures use; casting from the plain enums
    /// works because the values match, for example teFullColor is 3 in both.
    /// </summary>
    [Guid("96629406-4E37-4DA8-BE55-919F7B822205")]
    public enum teColorLevel
    {
        te8Colors = 0,
        te64Colors = 1,
        te256Colors = 2,
        teFullColor = 3,
    }

    [Guid("1F586024-724A-4901-B5A7-386409E73BFA")]
    public enum teConnectionMethod
    {
        teMethodDirect = 0,
        teMethodRouter = 1,
    }

    [Guid("09C3F7F2-9C50-4530-A7DE-690B0E2318BF")]
    public enum teEncodeType
    {
        teEncodeRAW = 0,
        teEncodeZRLE = 1,
        teEncodeHextile = 2,
    }

    [Guid("24724D8E-10D4-4CA4-86F5-F9E2817EA975")]
    public enum teKeySequence
    {
        teCtrlAltSup = 0,
        teCtrlEsc = 1,
    }

    [Guid("0F9C739C-D608-4165-B6CA-725CEAE8AFBC")]
    public enum teProtocolVersion
    {
        teVersion70 = 0,
        teVersion71 = 1,
        teVersion80 = 2,
    }

    [Guid("8D0B37AE-EF78-4C92-9404-41842BAC577C")]
    public enum teScrollMode
    {
        teStretch = 0,
        teManual = 1,
        teAutomatic = 2,
    }

    /// <summary>
    /// Values arrive through OnStateChange, for example 2 for a connected session.
    /// </summary>
    [Guid("B4546C9A-1316-47AC-9165-7D75BFA2C019")]
    public enum teSessionState
    {
        teDisconnected = 0,
        teConnecting = 1,
        teConnected = 2,
    }
}
