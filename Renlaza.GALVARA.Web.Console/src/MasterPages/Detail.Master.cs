/*
 * Master page for detail pages that checks for a logged-in user and shows the user's name. On
 * every request it sets whether the third panel item is enabled from Controller.HasPermition(241).
 * If "User" is missing from session, it stores the session-end message and redirects to
 * Logout.aspx. On first load it opens the group or section panel. It also exposes the Groups and
 * Sections user controls held inside panel items, and turns client ajax requests into a stored
 * section id followed by a redirect.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Renlaza.GALVARA.Web.Console.App_Code;
using Renlaza.GALVARA.Web.Console.Controls;

/// <summary>
/// Proposito:  Maneja el formato del las páginas secundarias
/// </summary>
namespace Renlaza.GALVARA.Web.Console.MasterPages
{
    public partial class Detail : System.Web.UI.MasterPage
    {
        #region Properties

        public Groups Groups
        {
            get
            {
                // The item is found by its displayed text rather than by an ID, so changing the
                // "Agrupaciones" text in the markup leaves no item to search; Groups1 is then
                // looked up inside that item's template.
                Telerik.WebControls.RadPanelItem item = RadPanelbar1.Items.FindItemByText("Agrupaciones");
                return (Groups)item.FindControl("Groups1");
            }
        }

        public Sections Sections
        {
            get
            {
                Telerik.WebControls.RadPanelItem item = RadPanelbar1.Items.FindItemByText("Secciones");
                return (Sections)item.FindControl("Sections1");
            }
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Inicializa los controles de la pagina principal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs before the session check and on postbacks too, so the enabled state of the
            // third item is reset on every request.
            RadPanelbar1.Items[2].Enabled = Controller.HasPermition(241);

            if (Session["User"] == null)
            {
                Session["Error"] = HttpContext.GetGlobalResourceObject("Resource", "SessionEnd");
                Response.Redirect("~/Logout.aspx");
                return;
            }
            // The user name and panel expansion are set only on the first load; on postbacks the
            // label keeps its value through view state.
            if (!IsPostBack)
            {
                Renlaza.Common.Entities.UserInfo user = Session["User"] as Renlaza.Common.Entities.UserInfo;
                LblUser.Text = user.Name;
                ExpandSections();
            }
        }

        /// <summary>
        /// Expandir las secciones y grupos
        /// </summary>
        protected void ExpandSections()
        {
            // A group id in session opens the first panel item on the server; otherwise the page's
            // client-side OpenItem function is registered to run when the page starts.
            if (Session["GroupId"] != null)
            {
                RadPanelbar1.Items[0].Expanded = true;
            }
            else
            {
                this.Page.ClientScript.RegisterStartupScript(typeof(string), "OpenItem", "<script>OpenItem ()</script>");
            }
        }

        #endregion


        protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.WebControls.AjaxRequestEventArgs e)
        {
            try
            {
                // e.Argument is the value sent by the client-side ajax call, kept under
                // "SeccionId" for Default.aspx to read after the redirect.
                Session["SeccionId"] = e.Argument;
                Response.Redirect("~/Pages/Default.aspx");
            }
            catch (Exception)
            {

            }

        }
    }
}
