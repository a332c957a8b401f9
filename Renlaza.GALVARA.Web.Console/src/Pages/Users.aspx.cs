/*
 * Manages the named-user licenses of the current product. On first load it shows the named license
 * count and applies permissions, redirecting users without access and disabling toolbar buttons
 * they may not use. The grid gets its rows through NeedDataSource, a grid postback with
 * "RebindGridUser" adds the users held in Session["UsersSearch"], and an AJAX "Delete" request
 * removes the selected user's license, all through the one Licenses field.
 */
using System;
using System.Web;
using System.Collections.Generic;
using Renlaza.GALVARA.Common.Objects;
using Renlaza.GALVARA.Common.Objects.Resources;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Web.Console.App_Code;
using Renlaza.Common.Entities;
using User = Renlaza.Common.Entities.User;

namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class Users : System.Web.UI.Page
    {
        /// <summary>
        /// Created with each page instance and shared by every handler below.
        /// </summary>
        private Business.Facade.Licenses Licenses = new Business.Facade.Licenses();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int TotalNamed = Licenses.GetTotalNamed(Controller.ProductId);
                // The label shows the localized Licenses text, a colon and the count, e.g. a count
                // of 5 ends it with ": 5".
                lblNoLice.Text = (string)(GetGlobalResourceObject("Resource", "Licenses")) + ": " + TotalNamed;
                SetPermissions();
            }
        }

        /// <summary>
        /// Start and end are both taken as now, so the logged entry marks a single moment.
        /// </summary>
        private void logApp(int action)
        {
            Controller.ReviewAction(new EventLogInfo { ActionID = action, FechaInicio = DateTime.Now, FechaFin = DateTime.Now });
        }

        /// <summary>
        /// set the permissions of the page
        /// </summary>
        private void SetPermissions()
        {
            if (!Controller.HasPermition((int)Constants.DataBaseEventLog.AccederAdministradorDeUsuario))
            {
                Session["Error"] = (string)GetGlobalResourceObject("Resource", "ErrorPermits");
                // Response.Redirect with one argument ends the response, so the logging and button
                // checks below run only for users with access.
                Response.Redirect("~/Index.aspx");
            }
            else
                logApp((int)Constants.DataBaseEventLog.AccederAdministradorDeUsuario);

            if (!Controller.HasPermition((int)Constants.DataBaseEventLog.AgregarUsuarios))
            {
                // Index 0 is gated by the add permission and index 1 by the delete permission, so
                // reordering the toolbar changes which button each check disables.
                RadToolbarSearchUser.Items[0].Enabled = false;
            }
            if (!Controller.HasPermition((int)Constants.DataBaseEventLog.BorrarUsuariosExistentes))
            {
                RadToolbarSearchUser.Items[1].Enabled = false;
            }
        }

        protected void RadToolbar1_OnClick(object sender, Telerik.WebControls.RadToolbarClickEventArgs e)
        {

        }

        protected void radUser_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            try
            {
                radUser.DataSource = Licenses.ListNamedUsers(Controller.ProductId);
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Interfase Exception Policy");
                MessageBox.ShowGlobal("Resource", "UnknownError");
            }
        }

        protected override void RaisePostBackEvent(System.Web.UI.IPostBackEventHandler sourceControl, string eventArgument)
        {
            // The base call runs first so the grid handles its own postback before the custom
            // argument is acted on.
            base.RaisePostBackEvent(sourceControl, eventArgument);

            if (sourceControl is Telerik.WebControls.RadGrid)
            {
                switch (eventArgument)
                {
                    case "RebindGridUser":
                        if (Session["UsersSearch"] != null && Controller.HasPermition((int)Constants.DataBaseEventLog.AgregarUsuarios))
                        {
                            List<User> lstUser = (List<User>)Session["UsersSearch"];

                            try
                            {
                                foreach (User user in lstUser)
                                {
                                    // Each user is added separately; a false result shows a
                                    // message and the loop goes on, whereas an exception stops the
                                    // remaining adds.
                                    if (!Licenses.AddNamed(Controller.ProductId, user.UserName)) MessageBox.ShowGlobal("Resource", "NotAddLicences");
                                }
                            }
                            catch (Exception ex)
                            {
                                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Interfase Exception Policy");
                                MessageBox.ShowGlobal("Resource", "NotAddLicences");
                            }
                        }
                        // Clearing sorting and grouping before Rebind makes the grid call
                        // NeedDataSource again and show the refreshed list in its default layout.
                        radUser.MasterTableView.SortExpressions.Clear();
                        radUser.MasterTableView.GroupByExpressions.Clear();
                        radUser.Rebind();
                        break;
                }
            }
        }

        protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.WebControls.AjaxRequestEventArgs e)
        {
            try
            {
                if (e.Argument == "Delete" && Controller.HasPermition((int)Constants.DataBaseEventLog.BorrarUsuariosExistentes))
                {
                    // Takes the first selected row's Login cell; with nothing selected the index
                    // throws and the catch shows the ErrorSelect message.
                    string user = radUser.Items[radUser.SelectedItems[0].ItemIndex]["Login"].Text;
                    Licenses.DeleteNamed(Controller.ApplicationId, user);
                    // Registers the grid as updated by this AJAX request, with the loading panel,
                    // before rebinding it.
                    RadAjaxManager1.AjaxSettings.AddAjaxSetting(RadAjaxManager1, radUser, AjaxLoadingPanelRenlaza);
                    radUser.Rebind();
                }
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Interfase Exception Policy");
                MessageBox.ShowGlobal("Resource", "ErrorSelect");
            }
        }
    }
}
