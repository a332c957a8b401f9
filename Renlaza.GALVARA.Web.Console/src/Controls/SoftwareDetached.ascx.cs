/*
 * Shows a custom-paged grid of software records that the current user can delete, fetched through
 * ListSoftwareUnassociated. DataBind and grid rebinds raise NeedDataSource, which calls Filter to
 * load only the current page plus the total row count. Filter can also be called directly for
 * searches, and then it resets the grid to the first page and binds it itself. The row menu
 * deletes the selected record and rebinds. Other handlers localize the pager texts and pick a row
 * icon, and UpdateConf saves per-user column settings.
 */
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Enumerators;
using Renlaza.GALVARA.Web.Console.App_Code;
using Renlaza.Common.Entities;
using Renlaza.Common.Resources;
using Renlaza.Common.UserInterface.Resource;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using SessionInfo = Renlaza.GALVARA.Web.Console.App_Code.SessionInfo;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Clase para de gestión de inventario de Software
    /// </summary>
    public class SoftwareDetached : System.Web.UI.UserControl
    {
        protected Label lblSubTitulo;
        protected RadGrid grdSoftwareDetached;
        protected RadMenu RadMenuSoftwareDetached;
        protected RadMenuItem DelSoftware;

        #region metodos
        /// <summary>
        /// Recargar el grid
        /// </summary>
        public override void DataBind()
        {
            // Raises only the DataBinding event instead of running base.DataBind, then Rebind
            // makes the grid fire NeedDataSource, so data always arrives through Filter.
            base.OnDataBinding(EventArgs.Empty);
            this.grdSoftwareDetached.Rebind();
        }

        /// <summary>
        /// Evento para cargar la fuente de datos
        /// </summary>
        protected void grdSoftwareDetached_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            string txtsearch = "";
            // Passing isNeedDS true keeps the current page and leaves binding to the grid, which
            // binds itself after NeedDataSource returns.
            Filter(txtsearch, (int)ReportName.Software, true);
        }



        /// <summary>
        /// Filtra los elementos que se van mostrar en el grid
        /// </summary>
        /// <param name="txtsearch">Texto de filtro</param>
        /// <param name="tableId">Id Tabla</param>
        /// <param name="isNeedDS">Indica si la carga viene del evento NeedDataSource</param>
        public void Filter(string txtsearch, int tableId, bool isNeedDS)
        {
            // A direct call, such as a new search, may change the row count, so paging restarts at
            // page 0.
            if (!isNeedDS)
            { 
                this.grdSoftwareDetached.CurrentPageIndex = 0;
            }

            // Gives a 1-based start row, for example page index 2 with PageSize 10 gives startrow
            // 21 and an end argument of 31.
            int startrow = this.grdSoftwareDetached.CurrentPageIndex * this.grdSoftwareDetached.PageSize + 1;
            int totalrows = 0;
            ListDataPc oList = new ListDataPc();
            List<InfoSoftwareList> detached = new List<InfoSoftwareList>();

            try
            {
                // Reads the user id from session. The total number of matching rows comes back
                // through totalrows. Any failure here, including a missing session user, falls to
                // the catch block and the grid keeps its previous data source.
                detached = oList.ListSoftwareUnassociated(startrow, startrow + this.grdSoftwareDetached.PageSize, "1 = 1", txtsearch, "swid", tableId, ref totalrows, ((UserInfo)Session["User"]).Id);
                this.grdSoftwareDetached.DataSource = detached;
                // With custom paging the grid holds only one page of rows, but it builds its pager
                // from VirtualItemCount as if all rows were present.
                this.grdSoftwareDetached.VirtualItemCount = totalrows;
                this.grdSoftwareDetached.AllowCustomPaging = true;
                // Binding here only for direct calls avoids binding twice inside NeedDataSource.
                if (!isNeedDS)
                { 
                    this.grdSoftwareDetached.DataBind();
                }                
            }
            catch (Exception)
            {
                // Every exception shows the same global message and none is rethrown.
                MessageBox.ShowGlobal("UnknowError");
            }
        }


        /// <summary>
        /// Evento para eliminar el software seleccionado en los menus 
        /// </summary>
        protected void RadMenuSoftwareDetached_ItemClick(object sender, RadMenuEventArgs e)
        {
            // Without a selected row the click does nothing. The selected key is unboxed to int,
            // so the grid's key field must be an int.
            if (this.grdSoftwareDetached.SelectedValue != null)
            {
                int id = (int)this.grdSoftwareDetached.SelectedValue;
                Renlaza.GALVARA.Business.Facade.Software oSoftware = new Renlaza.GALVARA.Business.Facade.Software();

                bool confirmDelet = oSoftware.DeleteSoftware(id);
                if (confirmDelet)
                {
                    // Rebinding only after a reported success refetches the current page through
                    // NeedDataSource.
                    this.grdSoftwareDetached.Rebind();
                }
            }
        }

        /// <summary>
        /// Evento de creacion de los items del grid
        /// </summary>
        protected void grdSoftwareDetached_ItemCreated(object sender, GridItemEventArgs e)
        {
            // Only the pager row carries these four controls, and their texts come from the global
            // "Resource" file.
            if (e.Item is GridPagerItem)
            {
                //paginacion
                Label changePagetext = (Label)e.Item.FindControl("GoToPageLabel");
                changePagetext.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Changepage");
                LinkButton btnChangePage = (LinkButton)e.Item.FindControl("GoToPageLinkButton");
                btnChangePage.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Go");

                Label lblChage = (Label)e.Item.FindControl("ChangePageSizeLabel");
                lblChage.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Recordsperpage");
                LinkButton lbrecords = (LinkButton)e.Item.FindControl("ChangePageSizeLinkButton");
                lbrecords.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Changepagebuttton");
            }
        }

        
        /// <summary>
        /// Evento para la carga de los datos en los items correspondientes
        /// </summary>
        
        protected void grdSoftwareDetached_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // Header, footer and pager rows have no Uninstaller cell, so only data rows are
            // handled.
            if (e.Item.ItemType == GridItemType.AlternatingItem || e.Item.ItemType == GridItemType.Item)
            {
                //Get the items from the datagrid
                GridDataItem itm = e.Item as GridDataItem;
                string uninstaller = (itm["Uninstaller"]).Text;
                // Compares the cell's rendered text, so only exactly "1" chooses the
                // with-uninstaller icon and any other text chooses the other.
                if (uninstaller == "1")
                {
                    ((Image)itm["Image"].FindControl("Imageicon")).ImageUrl = "../images/Iconos/coninstalador.gif";
                }
                else
                { 
                    ((Image)itm["Image"].FindControl("Imageicon")).ImageUrl = "../images/Iconos/sininstalador.gif";
                }

            }
        }

        /// <summary>
        /// registrar Acción
        /// </summary>
        /// <param name="action">Acción que se insertará en el log</param>
        private void logApp(int action)
        {
            // Start and end times are both set to the current moment, so the logged action has no
            // duration.
            Controller.ReviewAction(new EventLogInfo { ActionID = action, FechaInicio = DateTime.Now, FechaFin = DateTime.Now });
        }

        #endregion

        /// <summary>
        /// Gives containing pages direct access to the grid.
        /// </summary>
        public RadGrid  getGrid()
        {
            return this.grdSoftwareDetached;
        }

        /// <summary>
        /// Compares UniqueName without regard to case and returns the header text of the last
        /// matching column, or an empty string when nothing matches or the grid is null.
        /// </summary>
        public string GetDisplayName(string AliasName)
        {
            string sColumnName = "";

            if (grdSoftwareDetached != null)
            {
                GridColumnCollection columns = grdSoftwareDetached.Columns;
                foreach (GridColumn item in columns)
                {
                    if (item.UniqueName.ToUpper() == AliasName.ToUpper()) {
                        sColumnName = item.HeaderText;
                    }
                }
            } 

            return sColumnName;
        }
        /// <summary>
        /// Método que actualiza la configuración del gridview (Columnas visibles)
        /// </summary>
        /// <param name="userId">Usuario</param>
        /// <param name="fieldId">Id el campo</param>
        /// <param name="value">Nuevo valor</param>
        /// <param name="tableId">Id de la tabla</param>
        public void UpdateConf(int userId, int fieldId, int value, int tableId)
        {
            //Actualizar la conf
            ListDataPc list = new ListDataPc();

            try
            {
                // The value is stored with the Integer value type for this user, table and field.
                // Any exception is ignored, so the caller gets no sign that the update failed.
                list.UpdateConfigFrontEnd(userId, tableId, fieldId, (int)TypeValueEnum.Integer, value);

            }
            catch (Exception)
            {               
            }
        }
            
        protected void grdSoftwareDetached_PageSizeChanged(object source, GridPageSizeChangedEventArgs e)
        {
            // Going back to page 0 keeps the start row that Filter computes inside the range of
            // the new page size.
            this.grdSoftwareDetached.CurrentPageIndex = 0;
        }
    }
}
