/*
 * Lists stations in a grid that pages on the server, and colors each row's last-update cell by its
 * age. On the first load, the Value of setting 2 is stored in Session["UpdateDate"];
 * grdSystem_ItemDataBound compares it with the hours since AssetDate and paints the cell red when
 * older, green otherwise. Filter limits the list by the "pcid" query-string value, then the
 * session's StationId, then its GroupId, and fetches one page through ListDataPc.ListStations. A
 * menu item opens the station browser for the selected row. An AJAX request with argument
 * "DeleteStation" deletes the selected station, rebinds the grid and asks the hosting Default page
 * to reload its groups.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Renlaza.GALVARA.Common;
using Renlaza.GALVARA.Business.Facade;
using Telerik.WebControls;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Web.Console.App_Code;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Enumerators;
using Renlaza.Common.Objects;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration;
using System.Drawing;

using Renlaza.Common;

using LinqConstants = System.Linq.Expressions;
using System.Text;

using Renlaza.GALVARA.Web.Console.Pages;
using System.Collections.Concurrent;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    public partial class Sistema : System.Web.UI.UserControl
    {
        /// <summary>
        /// Station id from the "pcid" query-string value of the current request, or -1 when there
        /// is no query string or no such key.
        /// </summary>
        private int pcID
        {
            get
            {
                int ret = -1;

                QueryString qs = QueryString.FromCurrent();

                if (qs != null)
                {
                    if (qs.GetValue("pcid") != null)
                    {
                        // A non-numeric value makes int.Parse throw; inside Filter this ends in
                        // the catch and the generic message.
                        ret = int.Parse(qs.GetValue("pcid"));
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

        /// <summary>
        /// pagesize and searchControl back the public properties; grdSystem_NeedDataSource creates
        /// its own local SearchControl instead of reading this one.
        /// </summary>
        private int pagesize;
        private SearchControl searchControl;

        public int Pagesize
        {
            get { return pagesize; }
            set { pagesize = value; }
        } 

        public SearchControl SearchControl
        {
            get { return searchControl; }
            set { searchControl = value; }
        }



        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                //asignacion valor al nombre del subtitulo
                this.lblSubTitulo.Text = (String)HttpContext.GetGlobalResourceObject("Resource", "List");

                Setting SystemSetting = new Setting();

                // Setting 2's Value becomes the age limit in hours for the AssetDate coloring; it
                // must convert with Convert.ToInt32, or ItemDataBound throws.
                SettingInfo systemInfo = SystemSetting.Get(2);

                Session["UpdateDate"] = systemInfo.Value;

                // The first menu item is enabled only when Controller.HasPermition(11) returns
                // true.
                this.RadMenuSystem.Items[0].Enabled = Controller.HasPermition(11);
            }
        }

        /// <summary>
        /// Actualiza la informacion de la grilla
        /// </summary>
        public override void DataBind()
        {
            // Raises DataBinding and rebinds the grid, which fires grdSystem_NeedDataSource;
            // base.DataBind is not called.
            base.OnDataBinding(EventArgs.Empty);

            this.grdSystem.Rebind();
        }

        /// <summary>
        /// Controla el evento NeedDataSource, que crea el origen de datos de la grilla
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void grdSystem_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {

            SearchControl SearchControl = new SearchControl();

            // isNeedDS is true because the grid binds by itself after this event returns.
            string txtsearch = SearchControl.Filter_Search((int)ReportName.System);
            Filter(txtsearch, (int)ReportName.System, true);
        }

       

        /// <summary>
        /// Loads one page of stations. From outside (isNeedDS false), it resets to page 0 and binds
        /// at once; from NeedDataSource, it only sets DataSource.
        /// </summary>
        public void Filter(string txtsearch, int tableId, bool isNeedDS)
        {
            
            try
            {
                if (!isNeedDS)
                {
                    this.grdSystem.CurrentPageIndex = 0;
                }
                // 1-based range: page index 1 with PageSize 20 gives start 21 and end argument 41.
                int start = (this.grdSystem.CurrentPageIndex) * grdSystem.PageSize + 1;
                int numberOfResults = 0;
                ListDataPc pcinfo = new ListDataPc();

                List<InfoStation> InfoPc = new List<InfoStation>();

                #region Filtro de control

                // Query-string pcid is checked before session StationId here; with GroupId -2 the
                // filter is "Levelfilter != -3" rather than no filter, and other GroupId values
                // filter on Levelfilter.
                if (pcID != -1)
                {
                    InfoPc = pcinfo.ListStations(start, start + grdSystem.PageSize, "pcid = " + pcID, txtsearch, "pcid", tableId, ref numberOfResults, ((UserInfo)Session["User"]).Id);
                }
                else if (Session["StationId"] != null)
                {
                    InfoPc = pcinfo.ListStations(start, start + grdSystem.PageSize, "pcid = " + Convert.ToInt32(Session["StationId"]), txtsearch, "pcid", tableId, ref numberOfResults, ((UserInfo)Session["User"]).Id);
                }
                else
                {
                    if (Session["GroupId"] != null)
                    {

                        if (Convert.ToInt32(Session["GroupId"]) == -2)
                        {
                            InfoPc = pcinfo.ListStations(start, start + grdSystem.PageSize, "Levelfilter != -3 ", txtsearch, "pcid", tableId, ref numberOfResults, ((UserInfo)Session["User"]).Id);
                        }
                        else
                        {
                            InfoPc = pcinfo.ListStations(start, start + grdSystem.PageSize, "Levelfilter = " + Convert.ToInt32(Session["GroupId"]), txtsearch, "pcid", tableId, ref numberOfResults, ((UserInfo)Session["User"]).Id);
                        }
                    }
                    else
                    {
                        // With no GroupId in session, -1 is stored and used, so later requests
                        // take the GroupId branch.
                        Session["GroupId"] = -1;
                        InfoPc = pcinfo.ListStations(start, start + grdSystem.PageSize, "Levelfilter = " + Convert.ToInt32(Session["GroupId"]), txtsearch, "pcid", tableId, ref numberOfResults, ((UserInfo)Session["User"]).Id);
                    }

                }

                #endregion

                this.grdSystem.DataSource = InfoPc;
                // With custom paging, the pager counts all numberOfResults rows even though only
                // one page was fetched.
                this.grdSystem.VirtualItemCount = numberOfResults;//Define el numero total de elementos;
                this.grdSystem.AllowCustomPaging = true;

                if (!isNeedDS)
                {
                    this.grdSystem.DataBind();
                }
            }
            catch (Exception)
            {
                // Any failure, including a missing "User" session entry, shows the UnknowError
                // message.
                MessageBox.ShowGlobal("UnknowError");
            }
        }

        /// <summary>
        /// Controla el evento ItemClick del menu de la grilla.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void RadMenuSystem_ItemClick(object sender, RadMenuEventArgs e)
        {
            QueryString qs = new QueryString();
            string NavigateUrl = "";

            #region RunPCBrowser
            if (e.Item.Value == "RunPcBrowser")
            {
                // A station must be selected; otherwise the localized "SelectStation" message is
                // shown.
                if (this.grdSystem.SelectedValue != null)
                {
                    // SelectedValue is the selected row's data key, used here as the pcid and cast
                    // to int in DeleteStation.
                    string pcid = this.grdSystem.SelectedValue.ToString();
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();

                    qs.Add("pcid", pcid);
                    NavigateUrl = "../Pages/PcBrowser.aspx" + qs.ToString();
                    // The browser page opens through window.open in a startup script that runs
                    // when the response loads.
                    sb.Append("<script Type=\"text/javascript\">window.open('" + NavigateUrl + "')</script>");
                    Page.ClientScript.RegisterStartupScript(typeof(string), "showwindow", sb.ToString());
                }
                else
                {
                    MessageBox.Show((String)HttpContext.GetGlobalResourceObject("Resource", "SelectStation"));
                }
            }
            #endregion
        }



        protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
        {
            // Only the "DeleteStation" argument is acted on; DeleteStation shows its own error
            // message for failures inside it.
            if (e.Argument == "DeleteStation")
            {
                try
                {
                    DeleteStation();
                }
                catch (Exception)
                {
                    
                }
            }
        }
        
        #region Responsabilidad:Cambiar el color de las celdas de la columna a mostrar en rojo o Verde en la ultima actualizacion
        /// <summary>
        /// Cambiar el color de las celdas en la columna del grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdSystem_ItemDataBound(object sender, GridItemEventArgs e)
        {

            if (e.Item.ItemType == GridItemType.AlternatingItem || e.Item.ItemType == GridItemType.Item)
            {
                GridDataItem dataItem = e.Item as GridDataItem;

                // The cell text is parsed with DateTime.Parse; with UpdateDate 24, a date 30 hours
                // old gives 30 > 24 and a red cell, while exactly 24 hours stays green.
                DateTime dt = DateTime.Parse(dataItem["AssetDate"].Text);
                TimeSpan ts = DateTime.Now - dt;

                // Without UpdateDate in session, the cell keeps its default colors.
                if (Session["UpdateDate"] != null)
                {
                    int updateDate = Convert.ToInt32(Session["UpdateDate"]);
                    if (ts.TotalHours > updateDate)
                    {

                        dataItem["AssetDate"].BackColor = System.Drawing.Color.Red;
                        dataItem["AssetDate"].ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        // Green background (108, 198, 108) with black text for stations updated
                        // within the limit.
                        dataItem["AssetDate"].BackColor = System.Drawing.Color.FromArgb(108, 198, 108);
                        dataItem["AssetDate"].ForeColor = System.Drawing.Color.Black;
                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// Controla el evento ItemCreated para poder cambiar los rotulos de la paginacion de la grilla.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdSystem_ItemCreated(object sender, Telerik.WebControls.GridItemEventArgs e)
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

        #region Responsabilidad:Función que cambia los textos de los títulos dependiendo en la opción que se encuentre marcada
        /// <summary>
        /// This control has one grid, so export always gets grdSystem and the main title.
        /// </summary>
        public Telerik.WebControls.RadGrid getGrid(out string tittle)
        {
            tittle = this.lblTitulo.Text;
            return this.grdSystem;
        }
        /// <summary>
        /// Obtiene el nombre del header
        /// </summary>
        /// <param name="AliasName"></param>
        /// <returns></returns>
        public string GetDisplayName(string AliasName)
        {
            // Case-insensitive match on UniqueName; the last matching column's header wins, and no
            // match returns "".
            string retDisplayName = "";
            if (this.grdSystem != null)
            {
                GridColumnCollection columnCollection = grdSystem.Columns;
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
        #endregion
        # region Métodos

        /// <summary>
        /// Crear registro de log de la app
        /// </summary>
        /// <param name="action"></param>
        private void logApp(int action)
        {
            // Builds a log entry with start and end both set to now and passes it to
            // Controller.ReviewAction.
            EventLogInfo Log = new EventLogInfo();
            Log.ActionID = action;
            Log.FechaInicio = DateTime.Now;
            Log.FechaFin = DateTime.Now;
            Controller.ReviewAction(Log);
        }
        #endregion

        public String loadStation()
        {
            string strReturn = "";

            if (this.grdSystem.SelectedValue != null)
            {
                // Stores the selected data key as a string under StationByRemoteAdmin.
                Session["StationByRemoteAdmin"] = this.grdSystem.SelectedValue.ToString();
            }

            return strReturn;
        }

        /// <summary>
        /// Eliminar estación
        /// </summary>
        private void DeleteStation()
        {
            try
            {
                if (this.grdSystem.SelectedValue != null)
                {

                    // The cast needs the data key to be a boxed int; the grid rebinds and groups
                    // reload only when Delete returns true.
                    int id = (int)this.grdSystem.SelectedValue;
                    Stations stationsBusiness = new Stations();
                    bool result = stationsBusiness.Delete(id);
                    if (result)
                    {
                        this.grdSystem.Rebind();

                        // The hosting page must be Default; any other page makes the cast throw,
                        // which the catch below reports as UnknowError.
                        Default defaultPage = (Default)Parent.Page;

                        defaultPage.reloadGroups();
                    }
                }
            }
            catch (Exception) { MessageBox.ShowGlobal("UnknowError"); }
        }

        #region Actualizar Ancho Columnas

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
            catch (Exception) 
            { 
                MessageBox.ShowGlobal("UnknowError"); 
            }
        }
        #endregion

        protected void grdSystem_PageSizeChanged(object source, GridPageSizeChangedEventArgs e)
        {
            // Returning to page 0 keeps the page index in range after the page size grows.
            this.grdSystem.CurrentPageIndex = 0;
        }
    }
}
