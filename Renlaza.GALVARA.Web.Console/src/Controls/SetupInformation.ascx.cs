/*
 * Lists setup information in a Telerik RadGrid with custom paging, loaded through
 * ListDataPc.ListSetupInformation for the Equipos table id. Rows are limited to the station from
 * SectionGrid.ChosenStation when there is one, and otherwise by the GroupId session value. The
 * grid's NeedDataSource event and outside calls to Filter share the same loading code. Helpers
 * expose the grid and its title, look up column headers, keep the selected value in session and
 * save per-user column settings.
 */
using System;
using System.Collections.Generic;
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
using Renlaza.GALVARA.Web.Console.App_Code;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    public partial class SetupInformation : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The subtitle is set only on the first request, not on postbacks.
            if (!IsPostBack)
            {              
                lblSubTitulo.Text = (string)GetGlobalResourceObject("Resource", "List");
            }
        }

        public override void DataBind()
        {
            // Raises DataBinding and then rebinds the grid, which triggers
            // grdSetupInformation_NeedDataSource for the current page.
            base.OnDataBinding(EventArgs.Empty);
            grdSetupInformation.Rebind();
        }

        protected void grdSetupInformation_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // Uses the search text stored for the Equipos table. With isNeedDS true, Filter only
            // assigns the data and the grid binds it.
            SearchControl l_objSearchControl = new SearchControl();
            string _strSearch = l_objSearchControl.Filter_Search((int)Common.GALVARAEnums.TablesID.Equipos_Table);
            Filter(_strSearch, (int)Common.GALVARAEnums.TablesID.Equipos_Table, true);
        }

        /// <summary>
        /// Función que realiza el filtrado
        /// </summary>
        /// <param name="txtsearch"></param>
        /// <param name="tableId"></param>
        public void Filter(string txtsearch, int tableId, bool isNeedDS)
        {
            // Any exception here, such as a missing User in session or a non-numeric GroupId, ends
            // in the generic UnknowError message without replacing DataSource.
            try
            {
                // An outside call resets to the first page; a grid-driven call keeps the current
                // page.
                if (!isNeedDS)
                    grdSetupInformation.CurrentPageIndex = 0;
                // Se inicializa la variable de la página inicial
                int startRowIndex = grdSetupInformation.CurrentPageIndex * grdSetupInformation.PageSize + 1;// INDICE DEL GRID INICIA EN 0;

                // With page index 0 and PageSize 20, the one-based start is 1 and the end passed
                // on is 21; _totalCount comes back from the call.
                int _totalCount = 0;

                ListDataPc listDataPc = new ListDataPc();

                List<Renlaza.GALVARA.Common.Entities.InfoSetupInformation> listDataProvider = new List<InfoSetupInformation>();
                // A chosen station takes precedence; unlike the services list, no query-string
                // pcid or StationId session value is checked.
                int? station = SectionGrid.ChosenStation();
                if (station != null)
                    listDataProvider = listDataPc.ListSetupInformation(startRowIndex, startRowIndex + grdSetupInformation.PageSize, "pcid = " + station, txtsearch, "pcid", tableId, out _totalCount, ((UserInfo)Session["User"]).Id);
                else
                {
                    if (Session["GroupId"] != null)
                    {
                        // -2 drops the level condition by passing "1 = 1"; any other group id
                        // becomes the Levelfilter value.
                        if (int.Parse(Session["GroupId"].ToString()) == -2)
                        {
                            listDataProvider = listDataPc.ListSetupInformation(startRowIndex, startRowIndex + grdSetupInformation.PageSize, "1 = 1", txtsearch, "pcid", tableId, out _totalCount, ((UserInfo)Session["User"]).Id);
                        }
                        else
                        {
                            listDataProvider = listDataPc.ListSetupInformation(startRowIndex, startRowIndex + grdSetupInformation.PageSize, "Levelfilter = " + int.Parse(Session["GroupId"].ToString()), txtsearch, "pcid", tableId, out _totalCount, ((UserInfo)Session["User"]).Id);
                        }
                    }
                    else
                    {
                        // A missing GroupId is stored as -1 and used as the level filter for this
                        // and later requests.
                        Session["GroupId"] = -1;
                        listDataProvider = listDataPc.ListSetupInformation(startRowIndex, startRowIndex + grdSetupInformation.PageSize, "Levelfilter = " + int.Parse(Session["GroupId"].ToString()), txtsearch, "pcid", tableId, out _totalCount, ((UserInfo)Session["User"]).Id);
                    }
                }

                grdSetupInformation.DataSource = listDataProvider;
                grdSetupInformation.VirtualItemCount = _totalCount;
                // VirtualItemCount lets the pager span all matching rows while only one page is
                // loaded.
                grdSetupInformation.AllowCustomPaging = true;
                // Binding here is needed only for outside calls; during NeedDataSource the grid
                // binds by itself.
                if (!isNeedDS)
                    grdSetupInformation.DataBind();
            }
            catch (Exception)
            {
                MessageBox.ShowGlobal("UnknowError");
            }
        }

        protected void grdSetupInformation_ItemCreated(object sender, GridItemEventArgs e)
        {
            // Localizes the four pager controls from the Resource file; all of them must exist in
            // the pager template or the casts fail.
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
            Controller.ReviewAction(new EventLogInfo() { ActionID = action, FechaInicio = DateTime.Now, FechaFin = DateTime.Now });
        }

        /// <summary>
        ///  Se obtienen valores de grilla principal para obtener las estaciones maestras
        /// </summary>
        /// <returns>returna string vacío</returns>
        public string loadStation()
        {
            if (grdSetupInformation.SelectedValue != null)
            {
                // Stores the grid's selected key value as a string rather than an int, and the
                // method always returns an empty string.
                Session["StationByRemoteAdmin"] = grdSetupInformation.SelectedValue.ToString();
            }
            return "";
        }

        /// <summary>
        /// Función pública que retorna la grilla del control
        /// </summary>
        /// <returns>grilla</returns>
        public RadGrid getGrid(out string tittle)
        {
            tittle = lblTitulo.Text;
            return grdSetupInformation;
        }
        /// <summary>
        /// Devuelve un valor de alias de una columna mediante su valor real
        /// </summary>
        /// <param name="AliasName">Alias de la columna</param>
        /// <returns>Retorna el alias</returns>
        public string GetDisplayName(string AliasName)
        {
            string result = "";
            if (grdSetupInformation != null)
            {
                GridColumnCollection oCollection = grdSetupInformation.Columns;
                foreach (GridColumn oGridColumna in oCollection)
                {
                    // A case-insensitive match where the last matching column wins; no match
                    // yields an empty string.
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
                // Saves an integer-typed per-user column setting; errors are reported through
                // UnknowError and swallowed.
                _listDataPc.UpdateConfigFrontEnd(userId, tableId, fieldId, (int)TypeValueEnum.Integer, value);
            }
            catch (Exception)
            {
                MessageBox.ShowGlobal("UnknowError");
            }
        }

        protected void grdSetupInformation_PageSizeChanged(object source, GridPageSizeChangedEventArgs e)
        {
            // Resets to the first page so that a larger page size cannot leave the index past the
            // last page.
            grdSetupInformation.CurrentPageIndex = 0;
        }
    }
}
