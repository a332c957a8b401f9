using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/// <summary>
/// Proposito:  Maneja el formato de las paginas tipo Información
/// </summary>
namespace Renlaza.GALVARA.Web.Console.MasterPages
{
    public partial class Info : System.Web.UI.MasterPage
    {
        #region Events

        /// <summary>
        /// Valida la sesión y muestra el usuario y la fecha actual
        /// </summary>
        /// <param name="sender">Source object</param>
        /// <param name="e">Argument</param>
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
                LblDate.Text = DateTime.Now.ToString();
            }
        }

        #endregion
    }
}
