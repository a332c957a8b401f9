using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Principal;
using System.Xml.XPath;

using Telerik.WebControls;

using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;
using Renlaza.GALVARA.Common.Constants;
using Renlaza.GALVARA.Web.Console;
using Renlaza.GALVARA.Web.Console.App_Code;
using Renlaza.Common.Entities;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Libreria de atributos para el manejo de la vista de catalogo
    /// </summary>
    public class UnitMapping : System.Web.UI.UserControl
    {
        protected Label lblTitulo;
        protected Label lblSubTitulo;
        protected Telerik.WebControls.RadGrid grdUnitMapping;

        #region Metodos

        /// <summary>
        /// Evento que carga los eventos iniciales de la página
        /// </summary>
        /// <param name="sender">objeto que realiza el evento</param>
        /// <param name="e">argumentos del evento</param>        
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                lblSubTitulo.Text = (string)System.Web.HttpContext.GetGlobalResourceObject("Resource", "List");
            }
        }

        /// <summary>
        /// Función para recargar los datos
        /// </summary>
        public override void DataBind()
        {
            base.OnDataBinding(EventArgs.Empty);
            this.grdUnitMapping.Rebind();
        }

        /// <summary>
        /// Evento que define cuando son necesarios los datos para llenar los controles
        /// </summary>
        /// <param name="source">objeto que realiza el evento</param>
        /// <param name="e">argumentos del evento</param>
        protected void grdUnitMapping_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            //llena la informacion en el grid.
            var _search = new SearchControl();
            var _filterstring = _search.Filter_Search((int)ReportName.UnitMapping);
            Filter(_filterstring, (int)ReportName.UnitMapping, true);
        }

        /// <summary>
        /// Función que realiza el filtro del grid dependiendo del tipo seleccionado
        /// </summary>
        /// <param name="txtsearch">condición para filtrar</param>
        /// <param name="tableId">id de la tabla que se filtra</param>
        /// <param name="isNeedDS">indica si es el evento NeedDataSource el que realiza la funcion</param>
        public void Filter(string txtsearch, int tableId, bool isNeedDS)
        {

            if (!isNeedDS)
            {
                this.grdUnitMapping.CurrentPageIndex = 0;
            }
            var pageFrom = grdUnitMapping.CurrentPageIndex * grdUnitMapping.PageSize + 1;
            int _pageTotalRows = 0;
            var _dataPc = new ListDataPc();
            var _data = new List<InfoUnitMapping>();
            try
            {
                if (pcID == -1)
                {
                    if (Session["StationId"] != null)
                    {
                        _data = _dataPc.ListUnitMapping(pageFrom, pageFrom + grdUnitMapping.PageSize, "pcid = " + int.Parse(Session["StationId"].ToString()), txtsearch, "pcid", tableId, out _pageTotalRows, ((UserInfo)Session["User"]).Id);
                    }
                    else if (Session["GroupId"] != null)
                    {
                        if (int.Parse(Session["GroupId"].ToString()) == -2)
                        {
                            _data = _dataPc.ListUnitMapping(pageFrom, pageFrom + grdUnitMapping.PageSize, "1 = 1", txtsearch, "pcid", tableId, out _pageTotalRows, ((UserInfo)Session["User"]).Id);
                        }
                        else
                        {
                            _data = _dataPc.ListUnitMapping(pageFrom, pageFrom + grdUnitMapping.PageSize, "Levelfilter = " + int.Parse(Session["GroupId"].ToString()), txtsearch, "pcid", tableId, out _pageTotalRows, ((UserInfo)Session["User"]).Id);
                        }
                    }
                    else
                    {
                        Session["GroupId"] = -1;
                        _data = _dataPc.ListUnitMapping(pageFrom, pageFrom + grdUnitMapping.PageSize, "Levelfilter = " + int.Parse(Session["GroupId"].ToString()), txtsearch, "pcid", tableId, out _pageTotalRows, ((UserInfo)Session["User"]).Id);
                    }
                }
                else
                {
                    _data = _dataPc.ListUnitMapping(pageFrom, pageFrom + grdUnitMapping.PageSize, "pcid = " + pcID, txtsearch, "pcid", tableId, out _pageTotalRows, ((UserInfo)Session["User"]).Id);
                }
                //Asigna el origen de datos al control
                grdUnitMapping.DataSource = _data;
                //Establece el total de filas retornadas sin paginar
                grdUnitMapping.VirtualItemCount = _pageTotalRows;
                grdUnitMapping.AllowCustomPaging = true;

                if (!isNeedDS)
                {
                    //Hace la subscripción del origen de datos a la grilla
                    grdUnitMapping.DataBind();
                }            
            }
            catch (Exception ex)
            {
                MessageBox.ShowGlobal("UnknowError");
            }
        }

        /// <summary>
        /// Evento que se lanza cuando se crea el control del GRID
        /// </summary>
        /// <param name="sender">objeto que realiza el evento</param>
        /// <param name="e">argumentos del evento</param>
        protected void grdUnitMapping_ItemCreated(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridPagerItem)
            {
                Label _Label = (Label)e.Item.FindControl("GoToPageLabel");
                _Label.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Changepage");//"Change Page:"             

                LinkButton _LinkButton = (LinkButton)e.Item.FindControl("GoToPageLinkButton");
                _LinkButton.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Go"); //"Go"

                Label _Label2 = (Label)e.Item.FindControl("ChangePageSizeLabel");
                _Label2.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Recordsperpage"); //"Records per page:"           

                LinkButton _LinkButton2 = (LinkButton)e.Item.FindControl("ChangePageSizeLinkButton");
                _LinkButton2.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Changepagebuttton"); //"Change";         
            }
        }

        /// <summary>
        /// Función para la auditoría de aplicacion
        /// </summary>
        /// <param name="action">codigo de la acción</param>
        private void logApp(int action)
        {
            Controller.ReviewAction(new EventLogInfo
            {
                ActionID = action,
                FechaInicio = DateTime.Now,
                FechaFin = DateTime.Now
            });
        }

        public string loadStation()
        {
            if (this.grdUnitMapping.SelectedValue != null)
            {
                Session["StationByRemoteAdmin"] = this.grdUnitMapping.SelectedValue.ToString();
            }
            return "";
        }

        public Telerik.WebControls.RadGrid getGrid(out string tittle)
        {
            tittle = lblTitulo.Text;
            return this.grdUnitMapping;
        }

        /// <summary>
        /// Retorna el DisplayName correspondiente al campo que entra por argumento.
        /// </summary>
        /// <param name="AliasName">string con el AliasName a buscar.</param>
        /// <returns>string</returns>
        public string GetDisplayName(string AliasName)
        {
            string _Resultado = "";
            if (grdUnitMapping != null)
            {
                var _columns = grdUnitMapping.Columns;
                foreach (var item in _columns)
                {
                    if (((GridColumn)item).UniqueName.ToUpper() == AliasName.ToUpper())
                    {
                        _Resultado = ((GridColumn)item).HeaderText;
                    }
                }
            }
            return _Resultado;
        }

        public void UpdateConf(int userId, int fieldId, int value, int tableId)
        {
            var _dataPc = new ListDataPc();

            try
            {
                _dataPc.UpdateConfigFrontEnd(userId, tableId, fieldId, (int)TypeValueEnum.Integer, value);
            }
            catch (Exception Ex)
            {
                MessageBox.ShowGlobal("UnknowError");
            }
        }




        #endregion

        protected void grdUnitMapping_PageSizeChanged(object source, GridPageSizeChangedEventArgs e)
        {
            grdUnitMapping.CurrentPageIndex = 0;
        }
        private int pcID
        {
            get
            {
                int pcid = -1;

                var qs = Renlaza.GALVARA.Web.Console.App_Code.QueryString.FromCurrent();
                if (qs != null)
                {
                    if (qs.GetValue("pcid") != null)
                    {
                        pcid = int.Parse(qs.GetValue("pcid"));
                    }
                    else
                    {
                        pcid = -1;
                    }
                }
                else
                {
                    pcid = -1;
                }
                return pcid;
            }
            set { pcID = value; }
        }
    }
}
