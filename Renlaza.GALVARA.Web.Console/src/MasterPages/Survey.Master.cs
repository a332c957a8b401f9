/*
 * Master page for survey pages that, on first load only, reads the user from session and writes
 * that user's name and the current date and time into its labels.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Renlaza.GALVARA.Web.Console.Controls;

namespace Renlaza.GALVARA.Web.Console.MasterPages
{
    public partial class Survey : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Renlaza.Common.Entities.UserInfo user = Session["User"] as Renlaza.Common.Entities.UserInfo;
                lblUser.Text = user.Name;
                // DateTime.Now is the server's local time, formatted with the culture of the
                // current thread.
                lblDate.Text = DateTime.Now.ToString();
            }
        }
    }
}
