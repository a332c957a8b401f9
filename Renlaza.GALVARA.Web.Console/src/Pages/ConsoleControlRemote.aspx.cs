using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.Common.Entities;
using Telerik.WebControls;
using Renlaza.GALVARA.Web.Console.App_Code;
using Resources;
using System.Web;

namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class ConsoleControlRemote : System.Web.UI.Page
    {
        #region Page events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Nothing is built or registered unless a host was passed; without it the page renders
            // with no redirect.
            if (Request.QueryString["host"] != null)
            {
                StringBuilder url = new StringBuilder();
                url.Append("aamrc://localhost/?");
                url.Append("Host=");
                url.Append(Server.UrlEncode(Request.QueryString["host"]));
                url.Append("&");
                url.Append("RequestPermission=");

                // RequestPermission is 1 for a manually typed address (remote=1) or a station with
                // no permission level (levelPermit=-1); otherwise it follows IsAuthorized, so
                // remote=0, levelPermit=2, IsAuthorized=0 gives RequestPermission=0.
                if (int.Parse(Request.QueryString["remote"]) == 1)
                {
                    url.Append("1");
                }
                else
                {
                    if (int.Parse(Request.QueryString["levelPermit"]) != -1)
                    {
                        if (int.Parse(Request.QueryString["IsAuthorized"]) == 1)
                        {
                            url.Append("1");
                        }
                        else
                        {
                            url.Append("0");
                        }
                    }
                    else
                    {
                        url.Append("1");
                    }
                }

                url.Append("&");
                url.Append("Port=");

                // When port is absent, Port= is still written with an empty value, so the
                // parameter order stays fixed.
                if (Request.QueryString["port"] != null)
                {
                    url.Append(int.Parse(Request.QueryString["port"]));
                }
                url.Append("&");
                url.Append("Inactivity=");

                // ControlRemote sends the timeout already in milliseconds (60 minutes arrives as
                // 3600000); 3600 is used only when the parameter is missing.
                if (Request.QueryString["timeout"] != null)
                {
                    url.Append(int.Parse(Request.QueryString["timeout"]));
                }
                else
                {
                    url.Append(3600);
                }

                url.Append("&");
                url.Append("Mode=");

                // The requested mode is honoured only with permission 117; without it 0 is sent
                // whatever mode was asked for.
                if (Controller.HasPermition(117))
                {
                    url.Append(int.Parse(Request.QueryString["mode"]));
                }
                else
                {
                    url.Append(0); // Lectura
                }

                // PermissionKind=1 needs both 116 and 117; holding just one of them yields 0.
                if (Controller.HasPermition(116) && Controller.HasPermition(117))
                {
                    url.Append("&");
                    url.Append("PermissionKind=1");     // ConTakeControl
                }
                else
                {
                    url.Append("&");
                    url.Append("PermissionKind=0");     // Observation
                }

                    url.Append("&");
                url.Append("Audit=");

                // Audit is 1 exactly when the user holds 253, the same permission for which
                // ControlRemote logs the recorded .avi path.
                if (Controller.HasPermition(253))
                {
                    url.Append(1);
                }
                else
                {
                    url.Append(0);
                }

                // The operator login is read from the session's User entry, so a logged-in user
                // must be in session when this page loads.
                UserInfo user = (UserInfo)HttpContext.Current.Session["User"];
                url.Append("&");
                url.Append("Operator=");
                url.Append(Server.UrlEncode(user.Login.ToString()));
                url.Append("&");
                url.Append("Path=");
                // Path carries setting 2201, the folder ControlRemote names as the location of
                // videoname plus .avi.
                url.Append(Server.UrlEncode(new Setting().Get(2201).Value));
                url.Append("&");
                url.Append("VideoName=");
                url.Append(Server.UrlEncode(Request.QueryString["videoname"]));

                // rhost and rport are added as a pair only when a router host was passed, and
                // rport is then parsed as an integer.
                if (Request.QueryString["rhost"] != null)
                {
                    url.Append("&");
                    url.Append("rhost=");
                    url.Append(Server.UrlEncode(Request.QueryString["rhost"]));
                    url.Append("&");
                    url.Append("rport=");
                    url.Append(int.Parse(Request.QueryString["rport"]));
                }

                StringBuilder chain = new StringBuilder();
                // JavaScriptStringEncode escapes the URL so it can sit inside the single-quoted
                // literal; the trailing true makes RegisterStartupScript add the script tags
                // itself.
                chain.Append(string.Format("window.location.href = '{0}'", HttpUtility.JavaScriptStringEncode(url.ToString())));
                ClientScript.RegisterStartupScript(typeof(string), "", chain.ToString(), true);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Save audit from paramter
        /// </summary>
        /// <param name="action"></param>
        /// <param name="details"></param>
        private void logApp(int action, string details)
        {
            Controller.ReviewAction(
                            new EventLogInfo()
                            {
                                ActionID = action,
                                FechaInicio = DateTime.Now,
                                FechaFin = DateTime.Now,
                                Adicional = details,
                                IpDestino = Request.QueryString["host"],
                                ComputerDestino = Request.QueryString["host"]
                            });
        }
        #endregion

        protected void ajxManager_AjaxRequest(object sender, AjaxRequestEventArgs e)
        {
            if (e.Argument == "CloseSession")
            {
                try
                {
                    DateTime logDate = DateTime.Now;
                }
                catch (Exception)
                {
                    //do nothing
                }
            }
        }
    }
}
