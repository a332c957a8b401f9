/*
 * Lists shared resources in a grid that pages on the server, and below it lists the permissions of
 * the selected resource. The upper grid's rows come from ListDataPc.ListSharedResource. They are
 * limited by the "pcid" query-string value if present, otherwise by the session's StationId,
 * otherwise by its GroupId. When the first row of a page is bound, or the user selects a row, its
 * PcId and Name are written to session keys. grdPermissions_NeedDataSource then reads those keys
 * to load the lower grid, so the lower grid shows whatever the upper grid last stored. A menu item
 * opens a remote-administration window for the selected row, and getGrid, GetDisplayName and
 * UpdateConf serve export and column-setting callers.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Renlaza.GALVARA.Business.Facade;
using Telerik.WebControls;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Web.Console.App_Code;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Enumerators;
using Renlaza.GALVARA.Common.Objects;
using Renlaza.Common.Objects;
using Renlaza.GALVARA.Common;
using Renlaza.Common;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    public partial class SharedResource : System.Web.UI.UserControl
    {

        /// <summary>
        /// Station id taken from the "pcid" value of the current request's query string, or -1 when
        /// there is no query string or no such key; -1 means no station was given.
        /// </summary>
        private int pcID
        {
            get {
                int ret=-1;

                QueryString qs = QueryString.FromCurrent();

                if (qs != null)
                {
                    if (qs.GetValue("pcid") != null)
                    {
                        // A non-numeric value makes int.Parse throw; when this is read inside
                        // Filter, the exception ends in Filter's catch and the generic error
                        // message.
                        ret =int.Parse(qs.GetValue("pcid"));
                    }
                    else
                    {
                        ret = -1;
                    }
                }
                else
                {
                    ret = -1;
                }

                return ret;
            }
            set
            {
                this.pcID = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Titles and menu permissions are set only on the first request; postbacks keep what
            // was set then.
            if (!IsPostBack)
            {

                this.lblSubTitulo.Text = (String)HttpContext.GetGlobalResourceObject("Resource", "List");
                this.lblSubTituloOne.Text = (String)HttpContext.GetGlobalResourceObject("Resource", "Permissions");
                SetPermissions();
            }
            // The client onclick handlers are attached on every request, outside the IsPostBack
            // check; ActiveChecks gets 0 for the export-list box and 1 for the other box.
            this.chkExportList.Attributes.Add("onclick", "return ActiveChecks(0);");
            this.CheckBoxLogical.Attributes.Add("onclick", "return ActiveChecks(1);");
        }

        /// <summary>
        /// Verifica que el usuario cuente con los permisos
        /// </summary>
        private void SetPermissions()
        {
            // The first menu item is enabled only when Controller.HasPermition(114) returns true.
            this.RadMenuSharedresource.Items[0].Enabled = Controller.HasPermition(114);

        }

        /// <summary>
        /// Actualiza la informacion de la grilla
        /// </summary>
        public override void DataBind()
        {
            // Raises DataBinding and asks the grid to rebind, which fires
            // grdSharedResource_NeedDataSource; base.DataBind is not called, so child controls are
            // not bound the default way.
            base.OnDataBinding(EventArgs.Empty);
            this.grdSharedResource.Rebind();
        }

        /// <summary>
        /// Controla el evento NeedDataSource, que crea el origen de datos de la grilla
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void grdSharedResource_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            SearchControl SearchControl = new SearchControl();

            // The current search text for this report comes from a new SearchControl; isNeedDS is
            // true because the grid binds by itself after this event returns.
            string txtsearch = SearchControl.Filter_Search((int)ReportName.SharedResource);

            Filter(txtsearch, (int)ReportName.SharedResource, true);
        }

        /// <summary>
        /// Loads one page of shared resources into grdSharedResource. Called from outside with
        /// isNeedDS false, it jumps back to page 0 and binds at once; called from NeedDataSource,
        /// it only sets DataSource and leaves binding to the grid.
        /// </summary>
        public void Filter(string txtsearch, int tableId, bool isNeedDS)
        {
            if (!isNeedDS)
            {
                this.grdSharedResource.CurrentPageIndex = 0;
            }
            // start is 1-based: page index 2 with PageSize 10 gives start 21, and 31 is passed as
            // the end argument.
            int start = (this.grdSharedResource.CurrentPageIndex) * grdSharedResource.PageSize + 1;
            int numberOfResults = 0;
            ListDataPc pcinfo = new ListDataPc();
            List<InfoSharedResource> sharedResources = new List<InfoSharedResource>();
            try
            {
                // Scope order: query-string pcid first, then session StationId, then session
                // GroupId, where -2 means no filter ("1 = 1") and any other value filters on
                // Levelfilter.
                if (this.pcID == -1)
                {
                    if (Session["StationId"] != null)
                    {

                        sharedResources = pcinfo.ListSharedResource(start, start + grdSharedResource.PageSize, "pcid = " + Convert.ToInt32(Session["StationId"]), txtsearch, "pcid", tableId, ref numberOfResults, ((UserInfo)Session["User"]).Id);
                    }
                    else
                    {
                        if (Session["GroupId"] != null)
                        {

                            if (Convert.ToInt32(Session["GroupId"]) == -2)
                            {
                                sharedResources = pcinfo.ListSharedResource(start, start + grdSharedResource.PageSize, "1 = 1", txtsearch, "pcid", tableId, ref numberOfResults, ((UserInfo)Session["User"]).Id);
                            }
                            else
                            {
                                sharedResources = pcinfo.ListSharedResource(start, start + grdSharedResource.PageSize, "Levelfilter = " + Convert.ToInt32(Session["GroupId"]), txtsearch, "pcid", tableId, ref numberOfResults, ((UserInfo)Session["User"]).Id);
                            }
                        }
                        else
                        {
                            // With no GroupId in session, -1 is stored and used as the
                            // Levelfilter, so later requests take the GroupId branch with -1.
                            Session["GroupId"] = -1;
                            sharedResources = pcinfo.ListSharedResource(start, start + grdSharedResource.PageSize, "Levelfilter = " + Convert.ToInt32(Session["GroupId"]), txtsearch, "pcid", tableId, ref numberOfResults, ((UserInfo)Session["User"]).Id);
                        }
                    }
                }
                else
                {
                    sharedResources = pcinfo.ListSharedResource(start, start + grdSharedResource.PageSize, "pcid = " + this.pcID, txtsearch, "pcid", tableId, ref numberOfResults, ((UserInfo)Session["User"]).Id);
                }

                this.grdSharedResource.DataSource = sharedResources;
                // With AllowCustomPaging, the pager counts all numberOfResults rows even though
                // only one page was fetched.
                this.grdSharedResource.VirtualItemCount = numberOfResults;//Define el numero total de elementos;
                this.grdSharedResource.AllowCustomPaging = true;

                if (!isNeedDS)
                {
                    this.grdSharedResource.DataBind();
                }
            }
            catch (Exception)
            {
                // Any failure here, such as a missing "User" session entry or a non-numeric pcid,
                // shows the UnknowError message; the grid's DataSource is not set if the failure
                // comes before that assignment.
                MessageBox.ShowGlobal("UnknowError");
            }
        }

        /// <summary>
        /// Controla el evento ItemCreated para poder cambiar los rotulos de la paginacion de la grilla.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdSharedResource_ItemCreated(object sender, Telerik.WebControls.GridItemEventArgs e)
        {
            // Only the pager row is changed; its four controls get localized text from the global
            // "Resource" file.
            if (e.Item is GridPagerItem)
            {
                Label labelChPag = (Label)e.Item.FindControl("GoToPageLabel");
                labelChPag.Text = (String)HttpContext.GetGlobalResourceObject("Resource", "Changepage");

                LinkButton lbtnChPag = (LinkButton)e.Item.FindControl("GoToPageLinkButton");
                lbtnChPag.Text = (String)HttpContext.GetGlobalResourceObject("Resource", "Go");

                Label labelRpag = (Label)e.Item.FindControl("ChangePageSizeLabel");
                labelRpag.Text = (String)HttpContext.GetGlobalResourceObject("Resource", "Recordsperpage");

                LinkButton lbtnRpag = (LinkButton)e.Item.FindControl("ChangePageSizeLinkButton");
                lbtnRpag.Text = (String)HttpContext.GetGlobalResourceObject("Resource", "Changepagebuttton");
            }
        }


        /// <summary>
        /// Controla el evento SelectedIndexChanged para poder ingresar a la ficha de un registro del la grilla.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdSharedResource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The row is identified by the rendered cell text of the first selected index, not by
            // DataKeyValues as in ItemDataBound.
            if (grdSharedResource.SelectedValue!=null)
            {
                int idSelection = Convert.ToInt32(grdSharedResource.Items[grdSharedResource.SelectedIndexes[0]]["PcId"].Text);
                string name= grdSharedResource.Items[grdSharedResource.SelectedIndexes[0]]["Name"].Text;
                this.fillBelowGrid(idSelection, name);
            }
        }
        /// <summary>
        /// Rellena la grilla de abajo con los permisos del recurso compartido seleccionado
        /// </summary>
        /// <param name="id"></param>
        private void fillBelowGrid(int id, string Name)
        {
            // The id goes into session twice, as a string in StationByRemoteAdmin (also set by
            // loadStation) and as an int in StationSharedId, which grdPermissions_NeedDataSource
            // reads together with NameSharedId.
            Session["StationByRemoteAdmin"] = id.ToString();
            Session["StationSharedId"] = id;
            Session["SharedByRemoteAdmin"] = Name;
            Session["NameSharedId"] = Name;

            // Rebind makes the permissions grid ask for its data again, now with the new session
            // values.
            this.grdPermissions.Rebind();
        }


        protected void grdPermissions_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            try
            {
                Renlaza.GALVARA.Business.Facade.Software software = new Renlaza.GALVARA.Business.Facade.Software();

                // The last stored selection wins; only when StationSharedId is missing does this
                // fall back to the first row of the upper grid, and with an empty upper grid no
                // DataSource is set.
                if (Session["StationSharedId"] != null)
                {
                    // The (int) cast needs an int in session, which fillBelowGrid stores.
                    this.grdPermissions.DataSource = software.ListPermitBySharedResource((int)Session["StationSharedId"], (string)Session["NameSharedId"]);
                }
                else
                {
                    if (this.grdSharedResource.Items.Count>0 && this.grdSharedResource.Items[0]!=null)
                    {

                        int id = Convert.ToInt32(grdSharedResource.Items[0]["PcId"].Text);
                        string name = grdSharedResource.Items[0]["Name"].Text;

                        this.grdPermissions.DataSource = software.ListPermitBySharedResource(id, name);
                    }                    
                }
            }
            catch (Exception)
            {
                MessageBox.ShowGlobal("UnknowError");
            }
        }

        #region Selección del primer registro


        /// <summary>
        /// Controla el evento ItemDataBound para seleccionar el primer registro de la grilla
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdSharedResource_ItemDataBound(object sender, GridItemEventArgs e)
        {
            //Cargamos el Primer Registro
            if (e.Item.ItemType == GridItemType.AlternatingItem || e.Item.ItemType == GridItemType.Item)
            {
                GridDataItem dataItem = e.Item as GridDataItem;
                // On each bind, the first data row of the page is selected and its keys are pushed
                // to session, so the permissions grid follows page changes and new filters; "Pcid"
                // and "Name" must be data keys of the table view.
                if (dataItem.ItemIndex == 0)
                {
                    dataItem.Selected = true;

                    string id = dataItem.OwnerTableView.DataKeyValues[dataItem.ItemIndex]["Pcid"].ToString();
                    string name = dataItem.OwnerTableView.DataKeyValues[dataItem.ItemIndex]["Name"].ToString();
                    fillBelowGrid(Convert.ToInt32(id), name);

                }
            }

        }

        #endregion

        #region Métodos

        /// <summary>
        /// Crear registro de log de la app
        /// </summary>
        /// <param name="action"></param>
        private void logApp(int action)
        {
            // Builds a log entry whose start and end are both the current time and passes it to
            // Controller.ReviewAction.
            EventLogInfo Log = new EventLogInfo();
            Log.ActionID = action;
            Log.FechaInicio = DateTime.Now;
            Log.FechaFin = DateTime.Now;
            Controller.ReviewAction(Log);
        }
        #endregion

        #region Responsabilidad:Función que cambia los textos de los títulos dependiendo en la opción que se encuentre marcada
        /// <summary>
        /// Picks the grid to export: with chkExportList checked, the resource list and main title;
        /// otherwise the permissions grid and its subtitle, returned through the out parameter.
        /// </summary>
        public Telerik.WebControls.RadGrid getGrid(out string tittle)
        {
            if (this.chkExportList.Checked)
            {
                tittle = this.lblTitulo.Text;
                return this.grdSharedResource;
            }
            else
            {
                tittle = this.lblSubTituloOne.Text;
                return this.grdPermissions;
            }
        }
        /// <summary>
        /// Obtiene el nombre del header
        /// </summary>
        /// <param name="AliasName"></param>
        /// <returns></returns>
        public string GetDisplayName(string AliasName)
        {
            // UniqueName is matched case-insensitively; the loop doesn't stop at a match, so the
            // last matching column's header wins, and no match returns "".
            string retDisplayName = "";
            if (this.grdSharedResource != null)
            {
                GridColumnCollection columnCollection = grdSharedResource.Columns;
                foreach (Telerik.WebControls.GridColumn column in columnCollection)
                {
                    if (column.UniqueName.ToUpper() == AliasName.ToUpper())
                    {
                        retDisplayName = column.HeaderText;
                    }
                }
            }

            return retDisplayName;
        }

        /// <summary>
        /// Actualiza las configuraciones de campos a mostrar
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="fieldId"></param>
        /// <param name="value"></param>
        /// <param name="tableId"></param>
        /// <returns></returns>
        public void UpdateConf(int userId, int fieldId, int value, int tableId)
        {
            ListDataPc pcinfo = new ListDataPc();
            try
            {
                // Saves the value as an integer front-end setting for this user, table and field.
                pcinfo.UpdateConfigFrontEnd(userId, tableId, fieldId, (int)TypeValueEnum.Integer, value);
            }
            catch (Exception) { MessageBox.ShowGlobal("UnknowError"); }
        }
        #endregion

        #region Metodos Menu
        protected void RadMenuSharedresource_ItemClick(object sender, RadMenuEventArgs e)
        {
            QueryString qs = new QueryString();
            string pcid = "";
            string name = "";
            // With no selection, pcid and name stay empty and still go into the query string.
            if (grdSharedResource.SelectedValue != null)
            {
                pcid = grdSharedResource.Items[grdSharedResource.SelectedIndexes[0]]["PcId"].Text;
                name = grdSharedResource.Items[grdSharedResource.SelectedIndexes[0]]["Name"].Text;
            }
            
            string NavigateUrl = ""; string type = "";

            if (e.Item.Value == "RemoveSharedResources")
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                type = ((int)MenuApp.UNSHARESHARED).ToString();

                qs.Add("type", type);
                qs.Add("parameter", name);
                qs.Add("pcid", pcid);
                NavigateUrl = "../Pages/RemoteAdministration.aspx" + qs.ToString();
                // The startup script calls the client function showwindow with 1 and the URL;
                // registering the same type and key "showwindow" again in one request has no
                // further effect.
                sb.Append("<script Type=\"text/javascript\">showwindow(1,'" + NavigateUrl + "')</script>");
                Page.ClientScript.RegisterStartupScript(typeof(string), "showwindow", sb.ToString());
            }
        }
        #endregion

        public String loadStation()
        {
            string strReturn = "";

            if (grdSharedResource.SelectedValue != null)
            {
                // Stores the selected PcId text in session and returns the Name; with no
                // selection, session is untouched and "" is returned.
                Session["StationByRemoteAdmin"] = grdSharedResource.Items[grdSharedResource.SelectedIndexes[0]]["PcId"].Text;
                strReturn = grdSharedResource.Items[grdSharedResource.SelectedIndexes[0]]["Name"].Text;
            }

            return strReturn;
        }

        protected void grdSharedResource_PageSizeChanged(object source, GridPageSizeChangedEventArgs e)
        {
            // Going back to page 0 keeps the index in range: with 100 rows, page index 5 at size
            // 10 would be past the end at size 50.
            this.grdSharedResource.CurrentPageIndex = 0;
        }
    }
}
