using System.Collections.Generic;
using RemviewerLib;
using RemviewerLib.StandIn;
using Xunit;

namespace Tests.Remviewer
{
    public class EventProviderTests
    {
        /// <summary>
        /// A handler attached through the event provider gets the session states, and none after it is detached.
        /// </summary>
        [Fact]
        public void ProviderDeliversStateChangesUntilDetached()
        {
            Viewer viewer = new ViewerControl();
            List<teSessionState> states = new List<teSessionState>();
            _IViewerEvents_OnStateChangeEventHandler handler = states.Add;
            viewer.OnStateChange += handler;
            viewer.StartSession(new ConnectionConfigClass());
            viewer.OnStateChange -= handler;
            viewer.TerminateSession();
            Assert.Equal(new[] { teSessionState.teConnecting, teSessionState.teConnected }, states.ToArray());
        }
    }
}
