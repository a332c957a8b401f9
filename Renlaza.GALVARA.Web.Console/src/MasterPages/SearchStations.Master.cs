using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Renlaza.GALVARA.Web.Console.Controls;
using Telerik.WebControls;

namespace Renlaza.GALVARA.Web.Console.MasterPages
{
    public partial class SearchStations : System.Web.UI.MasterPage
    {
        #region Properties

        private Control FindControlRecursive(Control root, string id)
        {
            if (root.ID == id)
            {
                return root;
            }

            foreach (Control c in root.Controls)
            {
                Control found = FindControlRecursive(c, id);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        public Groups Groups
        {
            get
            {
                return (Groups)FindControlRecursive(RadPanelbar1, "Groups1");
            }
        }

        #endregion
        /// <summary>
        /// Carga la informacion
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack && Session["User"] != null)
            {
                Session["SearchStation"] = true;
                Renlaza.Common.Entities.UserInfo user = Session["User"] as Renlaza.Common.Entities.UserInfo;
                LblUser.Text = user.Name;
                LblDate.Text = DateTime.Now.ToString();
                Groups.ExpandFirstNode();
                ExpandSections();
            }
        }

        /// <summary>
        /// Expande las secciones de busqueda de agentes
        /// </summary>
        protected void ExpandSections()
        {
            this.Page.ClientScript.RegisterStartupScript(typeof(string), "OpenItem", "<script>OpenItem ()</script>");
        }

        /// <summary>
        /// Metodo que ejecuta la acción del Panel Bar
        /// [Cierra la ventana emergente de busqueda de agentes]
        /// </summary>
        /// <param name="sender">Contiene el estado inicial del control</param>
        /// <param name="e">Establece la respuesta del items al evento</param>
        protected void RadPanelbar1_ItemClick(object sender, RadPanelbarEventArgs e)
        {
            if (e.Item.Value == "Close")
            {
                if (Session["SearchStation"] != null)
                    Session["SearchStation"] = null;
                Response.Redirect("../Logout.aspx");
            }
        }
    }
}
