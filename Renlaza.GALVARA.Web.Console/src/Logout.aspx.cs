using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Renlaza.GALVARA.Web.Console
{
    /// <summary>
    /// Ends the session and shows why (Session["Error"]: session ended, no permission) with the way back to sign in.
    /// </summary>
    public class Logout : Page
    {
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = Convert.ToString(Session["Error"] ?? GetGlobalResourceObject("Resource", "SignedOut"));
            Session.Abandon();
        }
    }
}
