using System;
using SWHttp = System.Web;

namespace Renlaza.GALVARA.Web.Console.MasterPages
{
    public partial class Search : SWHttp.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["User"] == null)
            {
                Session["Error"] = SWHttp.HttpContext.GetGlobalResourceObject("Resource", "SessionEnd");
                Page.ClientScript.RegisterStartupScript(typeof(string), "CloseAndRebind", "<script Type=\"text/javascript\">CloseAndRebind()</script>");
            }
        }
    }
}
