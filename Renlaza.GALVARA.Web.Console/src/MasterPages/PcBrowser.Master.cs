/*
 * Master page for browser-style pages that redirects to Logout.aspx when there is no session user
 * and otherwise shows the user's name on first load. It exposes the Sections control inside the
 * "Secciones" panel item. A click on the panel item whose value is "Close" registers the page's
 * client-side Close function.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Renlaza.GALVARA.Web.Console.Controls;

namespace Renlaza.GALVARA.Web.Console.MasterPages
{
    public partial class PcBrowser : System.Web.UI.MasterPage
    {


        #region Properties

        public Sections Sections
        {
            get
            {
                // The lookup depends on the item's displayed text "Secciones" and the control ID
                // "Sections1" in the markup.
                Telerik.WebControls.RadPanelItem item = RadPanelbar1.Items.FindItemByText("Secciones");
                return (Sections)item.FindControl("Sections1");
            }
        }


        #endregion


        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["User"] == null)
            {
                Session["Error"] = HttpContext.GetGlobalResourceObject("Resource", "SessionEnd");
                Response.Redirect("~/Logout.aspx");
                return;
            }
            if (!IsPostBack)
            {
                Renlaza.Common.Entities.UserInfo user = Session["User"] as Renlaza.Common.Entities.UserInfo;
                LblUser.Text = user.Name;
            }

        }

        protected void RadPanelbar1_ItemClick(object sender, Telerik.WebControls.RadPanelbarEventArgs e)
        {
            // Items with any other value cause no server-side action here.
            if (e.Item.Value == "Close")
            {
                this.Page.ClientScript.RegisterStartupScript(typeof(string), "Close", "<script>Close ()</script>");
            }
        }
    }
}
