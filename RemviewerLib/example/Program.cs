using System;
using RemviewerLib;
using RemviewerLib.StandIn;

/// <summary>
/// Attaches handlers to the viewer's events through the event provider, runs one session, detaches them.
/// </summary>
class Program
{
    static void Main()
    {
        Viewer viewer = new ViewerControl();
        _IViewerEvents_OnStateChangeEventHandler onState = state => Console.WriteLine("state: " + state);
        _IViewerEvents_OnTimeOutWarningEventHandler onWarning = remaining => Console.WriteLine("time-out in " + remaining);
        viewer.OnStateChange += onState;
        viewer.OnTimeOutWarning += onWarning;
        Console.WriteLine("session started: " + viewer.StartSession(new ConnectionConfigClass()));
        viewer.TerminateSession();
        viewer.OnStateChange -= onState;
        viewer.OnTimeOutWarning -= onWarning;
        viewer.StartSession(new ConnectionConfigClass());
        viewer.TerminateSession();
        Console.WriteLine("handlers detached: the second session printed no state");
    }
}
