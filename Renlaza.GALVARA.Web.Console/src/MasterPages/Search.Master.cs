/*
 * When there is no session user, this master stores the session-end message and asks the client to
 * run CloseAndRebind instead of redirecting, so the page still renders.
 */
using System;
using System.Web;

namespace Renlaza.GALVARA.Web.Console.MasterPages
{
    public partial class Search : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["User"] == null)
            {
                Session["Error"] = HttpContext.GetGlobalResourceObject("Resource", "SessionEnd");
                Page.ClientScript.RegisterStartupScript(typeof(string), "CloseAndRebind", "<script Type=\"text/javascript\">CloseAndRebind()</script>");
            }
        }
    }
}
