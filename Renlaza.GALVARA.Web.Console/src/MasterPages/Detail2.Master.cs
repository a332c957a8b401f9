using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Renlaza.GALVARA.Web.Console.Controls;

/// <summary>
/// Proposito:  Maneja el formato del las páginas secundarias
/// </summary>
namespace Renlaza.GALVARA.Web.Console.MasterPages
{
    public partial class Detail2 : System.Web.UI.MasterPage
    {
        #region Methods

        /// <summary>
        /// Muestra el usuario y la fecha actual
        /// </summary>
        /// <param name="sender">Source object</param>
        /// <param name="e">Argument</param>
        protected void Page_Load(object sender, EventArgs e)
        {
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
