using System.IO;
using System.Web.UI;
using Xunit;

namespace Tests.WebControls
{
    public class RemviewerTests
    {
        /// <summary>
        /// The applet gets one param per property; the router ones only when a router host is set.
        /// </summary>
        [Fact]
        public void RendersParametersAndRouterOnesOnlyWithRouterHost()
        {
            Renlaza.GALVARA.Web.Controls.Remviewer viewer = new Renlaza.GALVARA.Web.Controls.Remviewer();
            viewer.Host = "127.0.0.1";
            viewer.User = "operator";
            viewer.RouterPort = 7126;
            string direct = Render(viewer);
            viewer.RouterHost = "127.0.0.2";
            string routed = Render(viewer);

            Assert.Contains("code=\"remviewer/Remviewer.class\"", direct);
            Assert.Contains("name=\"host\" value=\"127.0.0.1\"", direct);
            Assert.Contains("name=\"port\" value=\"7125\"", direct);
            Assert.Contains("name=\"user\" value=\"operator\"", direct);
            Assert.DoesNotContain("routerport", direct);
            Assert.Contains("name=\"routerhost\" value=\"127.0.0.2\"", routed);
            Assert.Contains("name=\"routerport\" value=\"7126\"", routed);
        }

        private static string Render(Control control)
        {
            StringWriter html = new StringWriter();
            control.RenderControl(new HtmlTextWriter(html));
            return html.ToString();
        }
    }
}
