using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Web.UI;
using System.Web.UI.WebControls;
using Renlaza.GALVARA.Web.Controls;

/// <summary>
/// Renders the Remviewer control with its properties set and prints the applet markup it writes.
/// </summary>
class Program
{
    static void Main()
    {
        Remviewer viewer = new Remviewer();
        viewer.Width = Unit.Pixel(800);
        viewer.Height = Unit.Pixel(600);
        viewer.Host = "127.0.0.1";
        viewer.Port = 7125;
        viewer.Timeout = 300;
        viewer.RouterHost = "127.0.0.2";
        viewer.RouterPort = 7126;
        viewer.User = "operator";
        viewer.Request = true;
        viewer.FullControl = true;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
        StringWriter html = new StringWriter();
        viewer.RenderControl(new HtmlTextWriter(html));
        Console.WriteLine(html);
    }
}
