/*
 * Lists per-PC services in a Telerik RadGrid with custom paging, and lets the user start a stop or
 * start action for the selected row. Rows come from ListDataPc.ListServices. The filter is chosen
 * from a pcid query-string value first, then the StationId session value, then the GroupId session
 * value. The grid's NeedDataSource event and outside calls to Filter share the same loading code.
 * Menu items are enabled by permission on the first request. A menu click registers a startup
 * script that opens the remote administration page with the selected row's PcId and Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Renlaza.GALVARA.Common;
using Telerik.WebControls;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Enumerators;
using Renlaza.GALVARA.Common.Events;
using Renlaza.GALVARA.Common.Objects;
using Renlaza.GALVARA.Web.Console.App_Code;
using System.Text;


namespace Renlaza.GALVARA.Web.Console.Controls
{
    public partial class Services : System.Web.UI.UserControl
    {
      
        /// <summary>
        /// Reads "pcid" from the current request's query string and returns -1 when there is no
        /// query string or no such key; a value that is not an integer makes int.Parse throw.
        /// </summary>
        private int pcID
        {
            get
            {
                int _pcid = -1;
                QueryString qs = QueryString.FromCurrent();
                if (qs != null)
                {
                    if (qs.GetValue("pcid") != null)
                    {
                        _pcid = int.Parse(qs.GetValue("pcid"));
                    }
                    else {
                        _pcid = -1;
                    }
                }
                else {
                    _pcid = -1;
                }
                return _pcid;
            }
            set
            {
                pcID = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The subtitle and menu permissions are set only on the first request, not on
            // postbacks.
            if (!IsPostBack)
            {               
                lblSubTitulo.Text = (string)GetGlobalResourceObject("Resource", "List");
                SetPermissions();
            }
        }

        /// <summary>
        /// Establece los permisos del control
        /// </summary>        
        private void SetPermissions()
        {
            // Menu items are addressed by position: item 0 is guarded by the stop permission and
            // item 1 by the start permission, so reordering the menu markup changes which
            // permission guards which item.
            this.RadMenuServices.Items[0].Enabled = Controller.HasPermition((int)eAction.SERVICESTOP);
            this.RadMenuServices.Items[1].Enabled = Controller.HasPermition((int)eAction.SERVICESTART);
           
        }

        /// <summary>
        /// Raises this control's DataBinding and then has the grid rebind, which fires
        /// grdServices_NeedDataSource to reload the current page.
        /// </summary>
        public override void DataBind()
        {
            base.OnDataBinding(EventArgs.Empty);
            grdServices.Rebind();
        }

        protected void grdServices_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // Takes the current search text for the services table and loads with isNeedDS true,
            // so Filter only assigns DataSource and leaves binding to the grid.
            SearchControl l_objSearchControl = new SearchControl();
            string _strSearch = l_objSearchControl.Filter_Search((int)Common.GALVARAEnums.TablesID.Services_Table);
            Filter(_strSearch, (int)Common.GALVARAEnums.TablesID.Services_Table, true);
        }

        /// <summary>
        /// Función que realiza el filtrado
        /// </summary>
        /// <param name="txtsearch"></param>
        /// <param name="tableId"></param>
        public void Filter(string txtsearch, int tableId, bool isNeedDS)
        {
            // Any exception here, such as a missing User in session or a non-numeric session or
            // query value, is caught and shown only as the generic UnknowError message; the grid's
            // DataSource is then not replaced.
            try
            {
                // A call from outside (isNeedDS false) is a new search and returns to the first
                // page, while a grid-driven request keeps the current page.
                if (!isNeedDS)
                    grdServices.CurrentPageIndex = 0;
                // Se inicializa la variable de la página inicial
                int startRowIndex = grdServices.CurrentPageIndex * grdServices.PageSize + 1;// INDICE DEL GRID INICIA EN 0;

                // The start row is one-based: with CurrentPageIndex 2 and PageSize 10 it is 2*10+1
                // = 21, and 21+10 = 31 is passed as the end. _totalCount is filled by the call and
                // becomes the grid's virtual item count.
                int _totalCount = 0;

                ListDataPc listDataPc = new ListDataPc();

                List<Renlaza.GALVARA.Common.Entities.InfoServices> listDataProvider = new List<InfoServices>();

                // The condition is passed as SQL-like text together with the search text, "pcid",
                // the table id and the Id of the UserInfo held in Session "User".
                if (pcID == -1) { 
                     
                if (Session["StationId"] != null)
                    listDataProvider = listDataPc.ListServices(startRowIndex, startRowIndex + grdServices.PageSize, "pcid = " + int.Parse(Session["StationId"].ToString()), txtsearch, "pcid", tableId, out _totalCount, ((UserInfo)Session["User"]).Id);
                else
                {
                    if (Session["GroupId"] != null)
                    {
                        // GroupId -2 replaces the level condition with the always-true "1 = 1", so
                        // no level restriction is applied.
                        if (int.Parse(Session["GroupId"].ToString()) == -2)
                        {
                            listDataProvider = listDataPc.ListServices(startRowIndex, startRowIndex + grdServices.PageSize, "1 = 1", txtsearch, "pcid", tableId, out _totalCount, ((UserInfo)Session["User"]).Id);
                        }
                        else
                        {
                            listDataProvider = listDataPc.ListServices(startRowIndex, startRowIndex + grdServices.PageSize, "Levelfilter = " + int.Parse(Session["GroupId"].ToString()), txtsearch, "pcid", tableId, out _totalCount, ((UserInfo)Session["User"]).Id);
                        }
                    }
                    else
                    {
                        // With no group in session, -1 is stored and used as the level filter, so
                        // later requests take the branch above with -1.
                        Session["GroupId"] = -1;
                        listDataProvider = listDataPc.ListServices(startRowIndex, startRowIndex + grdServices.PageSize, "Levelfilter = " + int.Parse(Session["GroupId"].ToString()), txtsearch, "pcid", tableId, out _totalCount, ((UserInfo)Session["User"]).Id);
                    }
                }
            }
            else {

                listDataProvider = listDataPc.ListServices(startRowIndex, startRowIndex + grdServices.PageSize, "pcid = " + pcID, txtsearch, "pcid", tableId, out _totalCount, ((UserInfo)Session["User"]).Id);
            }

                grdServices.DataSource = listDataProvider;
                grdServices.VirtualItemCount = _totalCount;
                // Custom paging lets the pager cover _totalCount rows while DataSource holds only
                // the current page.
                grdServices.AllowCustomPaging = true;
                // Outside callers must bind explicitly; inside NeedDataSource the grid binds by
                // itself after the handler returns.
                if (!isNeedDS)
                    grdServices.DataBind();
            }
            catch (Exception)
            {
                MessageBox.ShowGlobal("UnknowError");
            }
        }

        protected void grdServices_ItemCreated(object sender, GridItemEventArgs e)
        {
            // Pager controls are localized from the global Resource file each time the pager item
            // is created. FindControl results are cast and used without null checks, so the pager
            // template must contain all four controls.
            if (e.Item is Telerik.WebControls.GridPagerItem)
            {
                Label GoToPageLabel = (Label)e.Item.FindControl("GoToPageLabel");
                GoToPageLabel.Text = (string)GetGlobalResourceObject("Resource", "Changepage");
                LinkButton GoToPageLinkButton = (LinkButton)e.Item.FindControl("GoToPageLinkButton");
                GoToPageLinkButton.Text = (string)GetGlobalResourceObject("Resource", "Go");
                Label ChangePageSizeLabel = (Label)e.Item.FindControl("ChangePageSizeLabel");
                ChangePageSizeLabel.Text = (string)GetGlobalResourceObject("Resource", "Recordsperpage");
                LinkButton ChangePageSizeLinkButton = (LinkButton)e.Item.FindControl("ChangePageSizeLinkButton");
                ChangePageSizeLinkButton.Text = (string)GetGlobalResourceObject("Resource", "Changepagebuttton");
            }
        }

        private void logApp(int action)
        {
           // Logs the given action with start and end times both set to now.
           Controller.ReviewAction(new EventLogInfo() {ActionID = action, FechaInicio = DateTime.Now, FechaFin = DateTime.Now});
        }

        /// <summary>
        ///  Se obtienen valores de grilla principal para obtener las estaciones maestras
        /// </summary>
        /// <returns>retorna el nombre de la estación seleccionada, o string vacío</returns>
        public string loadStation()
        {
            string strNameStation = "";
            // A non-null SelectedValue marks a selected row, and only the first selected index is
            // read. The PcId cell text is parsed to int and stored in session; the row's Name is
            // returned, or an empty string when nothing is selected.
            if (grdServices.SelectedValue != null)
            {
                Session["StationByRemoteAdmin"] = int.Parse(grdServices.Items[grdServices.SelectedIndexes[0]]["PcId"].Text);
                strNameStation =  grdServices.Items[grdServices.SelectedIndexes[0]]["Name"].Text;
            }
            return strNameStation;
        }

        /// <summary>
        /// Función pública que retorna la grilla del control
        /// </summary>
        /// <returns>grilla</returns>
        public RadGrid getGrid(out string tittle)
        {
            // Returns the live grid control itself, with the title label text passed back through
            // the out parameter.
            tittle = lblTitulo.Text;
            return grdServices;
        }
        /// <summary>
        /// Devuelve un valor de alias de una columna mediante su valor real
        /// </summary>
        /// <param name="AliasName">Alias de la columna</param>
        /// <returns>Retorna el alias</returns>
        public string GetDisplayName(string AliasName)
        {
            string result = "";
            if (grdServices != null)
            {
                GridColumnCollection oCollection = grdServices.Columns;
                foreach (GridColumn oGridColumna in oCollection)
                {
                    // Matches ignore case through ToUpper and the loop keeps scanning, so with
                    // duplicate matches the last column's HeaderText wins. No match returns an
                    // empty string, and a null AliasName throws.
                    if (oGridColumna.UniqueName.ToUpper() == AliasName.ToUpper())
                    {
                        result = oGridColumna.HeaderText;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Permite actualizar un elemento en la base de datos
        /// </summary>
        /// <param name="fieldId"></param>
        /// <param name="value"></param>
        public void UpdateConf(int userId, int fieldId, int value, int tableId)
        {
            ListDataPc _listDataPc = new ListDataPc();
            try
            {
                // Saves value as an integer-typed setting for this user, table and field; failures
                // show UnknowError and are not rethrown.
                _listDataPc.UpdateConfigFrontEnd(userId, tableId, fieldId, (int)TypeValueEnum.Integer, value);
            }
            catch (Exception)
            {
                MessageBox.ShowGlobal("UnknowError");
            }
        }
        protected void RadMenuServices_ItemClick(object sender, Telerik.WebControls.RadMenuEventArgs e)
        {
            QueryString l_objQueryString = new QueryString();
            
            string strpcID = "";
            string strName = "";

            // Without a selected row, pcid and parameter are sent as empty strings.
            if (grdServices.SelectedValue != null)
            {
                strpcID = grdServices.Items[grdServices.SelectedIndexes[0]]["PcId"].Text;
                strName = grdServices.Items[grdServices.SelectedIndexes[0]]["Name"].Text;
            }

            string url = "";
            int vent = 0;
            // Both menu values build the same RemoteAdministration.aspx URL and differ only in the
            // MenuApp type; any other value does nothing.
            if (e.Item.Value == "StopServices")
            {
                StringBuilder script_out = new StringBuilder();
                vent = 1;
                l_objQueryString.Add("type", ((int)MenuApp.STOPSERVICE).ToString());
                l_objQueryString.Add("parameter", strName);
                l_objQueryString.Add("pcid", strpcID);
                url = "../Pages/RemoteAdministration.aspx" + l_objQueryString.ToString();

                // The URL goes inside single quotes in the script call. Registering with the fixed
                // key "showwindow" emits at most one such script per response.
                script_out.Append("<script Type=\"text/javascript\">showwindow(" + vent + ",'" + url + "')</script>");
                this.Page.ClientScript.RegisterStartupScript(typeof(string), "showwindow", script_out.ToString());
            }
            else
            {
                if (e.Item.Value == "StartServices")
                {
                    StringBuilder script_out2 = new StringBuilder();
                    vent = 1;
                    l_objQueryString.Add("type", ((int)MenuApp.STARTSERVICE).ToString());
                    l_objQueryString.Add("parameter", strName);
                    l_objQueryString.Add("pcid", strpcID);
                    url = "../Pages/RemoteAdministration.aspx" + l_objQueryString.ToString();

                    script_out2.Append("<script Type=\"text/javascript\">showwindow(" + vent + ",'" + url + "')</script>");
                    this.Page.ClientScript.RegisterStartupScript(typeof(string), "showwindow", script_out2.ToString());
                }
            }
        }
        protected void grdServices_PageSizeChanged(object source, GridPageSizeChangedEventArgs e)
        {
            // Returns to the first page when the page size changes, since the old index may lie
            // past the new last page.
            grdServices.CurrentPageIndex = 0;
        }
    }
}
