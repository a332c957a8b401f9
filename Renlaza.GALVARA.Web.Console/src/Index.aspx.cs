using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Web.Console.App_Code;

namespace Renlaza.GALVARA.Web.Console
{
    /// <summary>
    /// Sign-in: checks the user name and password (in the database, or in the directory of the chosen
    /// domain), keeps the user and the allowed actions in the session and opens the main page.
    /// </summary>
    public class Index : Page
    {
        protected TextBox txtUser;
        protected TextBox txtPassword;
        protected Label lblMessage;
        protected HtmlTableRow rowDomain;
        protected DropDownList ddlDomain;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack && Session["Error"] != null)
            {
                lblMessage.Text = Session["Error"].ToString();
                Session["Error"] = null;
            }
            if (!IsPostBack)
            {
                string[] domains = new Authentication().GetDomains();
                if (domains.Length > 0)
                {
                    ddlDomain.Items.Add(new ListItem((string)GetGlobalResourceObject("Resource", "ConsoleUsers"), ""));
                    foreach (string domain in domains)
                    {
                        ddlDomain.Items.Add(domain);
                    }
                    rowDomain.Visible = true;
                }
            }
        }

        protected void btnSignIn_Click(object sender, EventArgs e)
        {
            if (txtUser.Text.Trim() == "" || txtPassword.Text == "")
            {
                lblMessage.Text = (string)GetGlobalResourceObject("Resource", "VerifyRequiredField");
                return;
            }
            UserInfo user = ddlDomain.SelectedValue == ""
                ? new Authentication().AutenticateUserDB(txtUser.Text.Trim(), txtPassword.Text)
                : new Authentication().AutenticateUserAD(txtUser.Text.Trim(), txtPassword.Text, ddlDomain.SelectedValue);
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
