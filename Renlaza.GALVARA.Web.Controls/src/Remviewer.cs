/*
 * Renders an HTML applet element that loads a Java viewer from a jar and passes its settings to it
 * as param children. Each setting is a property kept in ViewState, so it survives postbacks, and
 * its getter returns a fixed default while nothing has been stored. At render time RenderContents
 * reads those properties, adds the current thread's culture name as the language, and writes one
 * param per value through RenderParameter. Most of the static name strings serve both as ViewState
 * keys and as param names, so a value reaches the applet under the name it is stored under.
 */
#region Using

using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Threading;
#endregion
namespace Renlaza.GALVARA.Web.Controls
{
    /// <summary>
    /// Width, Height and ViewState come from WebControl, and the base class wraps whatever
    /// RenderContents writes inside its own outer tag, so the applet is nested in that element.
    /// </summary>
    [DefaultProperty("Text"), ToolboxData("<{0}:Remviewer runat=server></{0}:Remviewer>")]
	public class Remviewer : WebControl
	{
		#region Properties
        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(false)
        ]
        public bool Request
        {
            get
            {
                // ViewState yields null for a key that was never set, which is the only case that
                // returns the default; otherwise the cast relies on the setter having stored a
                // bool.
                if (ViewState[RequestParam] == null)
                    return false;
                else
                    return (bool) ViewState[RequestParam];
            }
            set
            {
                ViewState[RequestParam] = value;
            }
        }
        
        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue("")
        ]
        public string Host
        {
            get
            {
                if (ViewState[HostParam] == null)
                    return string.Empty;
                else
                    return (string) ViewState[HostParam];
            }
            set
            {
                ViewState[HostParam] = value;
            }
        }

        [
        Bindable(true),
        DefaultValue(0)
        ]
        public int Timeout
        {
            get
            {
                if (ViewState[TimeoutParam] == null)
                    return 0;
                else
                    return (int) ViewState[TimeoutParam];
            }
            set
            {
                ViewState[TimeoutParam] = value;
            }
        }
        
        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(7125)
        ]
        public int Port
        {
            get
            {
                // The fallback matches the DefaultValue attribute, but assigning 7125 explicitly
                // still stores an entry in ViewState.
                if (ViewState[PortParam] == null)
                    return 7125;
                else
                    return (int) ViewState[PortParam];
            }
            set
            {
                ViewState[PortParam] = value;
            }
        }

        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue("")
        ]
        public string RouterHost
        {
            get
            {
                if (ViewState[RouterHostParam] == null)
                    return string.Empty;
                else
                    return (string) ViewState[RouterHostParam];
            }
            set
            {
                ViewState[RouterHostParam] = value;
            }
        }
        
        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(0)
        ]
        public int RouterPort
        {
            get
            {
                // This value is only written out when RouterHost is non-empty, so setting
                // RouterPort alone has no effect on the markup.
                if (ViewState[RouterPortParam] == null)
                    return 0;
                else
                    return (int) ViewState[RouterPortParam];
            }
            set
            {
                ViewState[RouterPortParam] = value;
            }
        }

        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue("")
        ]
        public string User
        {
            get
            {
                if (ViewState[UserParam] == null)
                    return string.Empty;
                else
                    return (string) ViewState[UserParam];
            }
            set
            {
                ViewState[UserParam] = value;
            }
        }
        
        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(80)
        ]
        public int Protocol
        {
            get
            {
                // Protocol is an integer, defaulting to 80 when unset.
                if (ViewState[ProtocolParam] == null)
                    return 80;
                else
                    return (int) ViewState[ProtocolParam];
            }
            set
            {
                ViewState[ProtocolParam] = value;
            }
        }

        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(false)
        ]
        public bool FullControl
        {
            get
            {
                if (ViewState[FullControlParam] == null)
                    return false;
                else
                    return (bool) ViewState[FullControlParam];
            }
            set
            {
                ViewState[FullControlParam] = value;
            }
        }
        
        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(false)
        ]
        public bool ChangeMode
        {
            get
            {
                if (ViewState[ChangeModeParam] == null)
                    return false;
                else
                    return (bool) ViewState[ChangeModeParam];
            }
            set
            {
                ViewState[ChangeModeParam] = value;
            }
        }
		#endregion

		#region Render
        protected override void RenderContents(HtmlTextWriter output)
        {
            // Unit.ToString yields a value with its unit, such as "640px" for Unit.Pixel(640), and
            // an empty string when Width was never set.
            output.AddAttribute(HtmlTextWriterAttribute.Width, Width.ToString());
            output.AddAttribute(HtmlTextWriterAttribute.Height, Height.ToString());
            output.AddAttribute(HtmlTextWriterAttribute.Alt, "Renlaza Remviewer");
            // The archive path is relative to the page URL, so the jar is looked up in a jar
            // folder one level above the page's directory.
            output.AddAttribute("archive", "../jar/remviewer.jar");
            output.AddAttribute("code", "remviewer/Remviewer.class");
            // Attributes added before this call are consumed by this tag, so they must be queued
            // first and none may be left pending for the param tags.
            output.RenderBeginTag("applet");
            RenderParameter(output, HostParam, Host);
            RenderParameter(output, PortParam, Port.ToString());
            RenderParameter(output, TimeoutParam, Timeout.ToString());
            // The router host and port are emitted as a pair, and only when a router host has been
            // given.
            if (RouterHost.Length > 0)
            {
                RenderParameter(output, RouterHostParam, RouterHost);
                RenderParameter(output, RouterPortParam, RouterPort.ToString());
            }
            RenderParameter(output, UserParam, User);
            RenderParameter(output, ProtocolParam, Protocol.ToString());
            // bool.ToString gives "True" or "False", capitalised, which is the text the applet
            // receives.
            RenderParameter(output, RequestParam, Request.ToString());
            // This is the culture name, for example "en-US"; under the invariant culture it is an
            // empty string.
            RenderParameter(output, LanguageParam, Thread.CurrentThread.CurrentCulture.Name);
            RenderParameter(output, FullControlParam, FullControl.ToString());
            RenderParameter(output, ChangeModeParam, ChangeMode.ToString());
            output.RenderEndTag();
        }

        /// <summary>
        /// Queues the name and value attributes and then writes an empty param element that
        /// consumes them, so the calls must run in this order.
        /// </summary>
        private static void RenderParameter(HtmlTextWriter output, string name, string value)
        {
            output.AddAttribute("name", name);
            output.AddAttribute("value", value);
            output.RenderBeginTag("param");
            output.RenderEndTag();
        }
        #endregion

        #region Parameters
        /// <summary>
        /// These strings are the ViewState keys as well as the param names the applet reads, so
        /// renaming one changes both.
        /// </summary>
        static string HostParam = "host";
        static string PortParam = "port";
        static string RouterHostParam = "routerhost";
        static string RouterPortParam = "routerport";
        static string UserParam = "user";
        static string ProtocolParam = "protocol";
        static string RequestParam = "request";
        static string FullControlParam = "fullcontrol";
        static string ChangeModeParam = "changemode";
        static string LanguageParam = "lang";
        static string TimeoutParam = "timeout";
        #endregion
	}
}
