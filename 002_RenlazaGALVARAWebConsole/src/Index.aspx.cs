using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Web.Console.App_Code;

namespace Renlaza.GALVARA.Web.Console
{
    /// <summary>
    /// Sign-in: checks the user name and password, keeps the user and the allowed actions in the session
    /// and opens the main page.
    /// </summary>
    public class Index : Page
    {
        protected TextBox txtUser;
        protected TextBox txtPassword;
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack && Session["Error"] != null)
            {
                lblMessage.Text = Session["Error"].ToString();
                Session["Error"] = null;
            }
        }

        protected void btnSignIn_Click(object sender, EventArgs e)
        {
            if (txtUser.Text.Trim() == "" || txtPassword.Text == "")
            {
                lblMessage.Text = (string)GetGlobalResourceObject("Resource", "VerifyRequiredField");
                return;
            }
            UserInfo user = new Authentication().AutenticateUserDB(txtUser.Text.Trim(), txtPassword.Text);
            if (user == null)
            {
                lblMessage.Text = (string)GetGlobalResourceObject("Resource", "WrongUserOrPassword");
                return;
            }
            Controller.SignIn(user);
            Response.Redirect("~/Pages/Default.aspx");
        }
    }
}
