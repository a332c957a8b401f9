using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Web.Console.App_Code;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Changes the signed-in user's password: the old one, the new one and its confirmation.
    /// </summary>
    public class ChangePassword : UserControl
    {
        protected TextBox txtOldPassword;
        protected TextBox txtNewPassword;
        protected TextBox txtConfirmPassword;

        protected void btnChange_Click(object sender, EventArgs e)
        {
            if (txtOldPassword.Text == "" || txtNewPassword.Text == "")
            {
                MessageBox.ShowGlobal("VerifyRequiredField");
            }
            else if (txtNewPassword.Text != txtConfirmPassword.Text)
            {
                MessageBox.ShowGlobal("PassNoWrite");
            }
            else
            {
                int userId = ((UserInfo)Session["User"]).Id;
                // the password rules: "" when the new one may be set, else the reason (a resource key)
                string refusal = new Renlaza.GALVARA.Business.Facade.User().PasswCanbeChanged(userId, txtNewPassword.Text);
                if (refusal != "")
                {
                    MessageBox.ShowGlobal(refusal);
                    return;
                }
                bool changed = new Authentication().UpdateUserPassword(userId, txtNewPassword.Text, txtOldPassword.Text);
                MessageBox.ShowGlobal(changed ? "PasswordChanged" : "PasswordNotChanged");
            }
        }
    }
}
