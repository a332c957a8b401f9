using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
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
    /// Libreria para controlar los eventos de la lista de video
    /// </summary>
    public class Video : System.Web.UI.UserControl
    {
        protected Label lblTitulo;
        protected Label lblSubTitulo;
        protected Telerik.WebControls.RadGrid grdVideo;

        /// <summary>
        /// Evento que carga los eventos iniciales del la página
        /// </summary>
        /// <param name="sender">objeto que realiza el evento</param>
        /// <param name="e">argumento del evento</param>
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
            grdVideo.Rebind();
        }

        /// <summary>
        /// Evento que define cuando son necesarios los datos para llenar los controles
        /// </summary>
        /// <param name="source">objeto que realiza el evento</param>
        /// <param name="e">argumento del evento</param>
        protected void grdVideo_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            var _search = new SearchControl();
            var filterstring = _search.Filter_Search((int)ReportName.Video);
            Filter(filterstring, (int)ReportName.Video, true);
        }

        /// <summary>
        /// Función que realiza el filtro del grid dependiendo del tipo seleccionado
        /// </summary>
        /// <param name="txtsearch">condición del filtro</param>
        /// <param name="tableId">id de la tabla que se filtra</param>
        /// <param name="isNeedDS">indica si viene del NeedDataSource el llamado de la función</param>
        public void Filter(string txtsearch, int tableId, bool isNeedDS)
        {
            try
            {

                if (!isNeedDS)
                {
                    this.grdVideo.CurrentPageIndex = 0;
                }

                var pageFrom = grdVideo.CurrentPageIndex * grdVideo.PageSize + 1;
                int _pageTotalRows = 0;

                var _dataPc = new ListDataPc();
                var _data = new List<InfoVideo>();

                if (pcID == -1)
                {
                    if (Session["StationId"] != null)
                    {
                        _data = _dataPc.ListVideo(pageFrom, pageFrom + grdVideo.PageSize, "pcid = " + int.Parse(Session["StationId"].ToString()), txtsearch, "pcid", tableId, out _pageTotalRows, ((UserInfo)Session["User"]).Id);
                    }
                    else if (Session["GroupId"] != null)
                    {
                        if (int.Parse(Session["GroupId"].ToString()) == -2)
                        {
                            _data = _dataPc.ListVideo(pageFrom, pageFrom + grdVideo.PageSize, "1 = 1", txtsearch, "pcid", tableId, out _pageTotalRows, ((UserInfo)Session["User"]).Id);
                        }
                        else
                        {
                            _data = _dataPc.ListVideo(pageFrom, pageFrom + grdVideo.PageSize, "Levelfilter = " + int.Parse(Session["GroupId"].ToString()), txtsearch, "pcid", tableId, out _pageTotalRows, ((UserInfo)Session["User"]).Id);
                        }
                    }
                    else
                    {
                        Session["GroupId"] = -1;
                        _data = _dataPc.ListVideo(pageFrom, pageFrom + grdVideo.PageSize, "Levelfilter = " + int.Parse(Session["GroupId"].ToString()), txtsearch, "pcid", tableId, out _pageTotalRows, ((UserInfo)Session["User"]).Id);
                    }
                }
                else
                {
                    _data = _dataPc.ListVideo(pageFrom, pageFrom + grdVideo.PageSize, "pcid = " + pcID, txtsearch, "pcid", tableId, out _pageTotalRows, ((UserInfo)Session["User"]).Id);
                }

                //Asigna el origen de datos al control
                grdVideo.DataSource = _data;
                //Establece el total de filas retornadas sin paginar
                grdVideo.VirtualItemCount = _pageTotalRows;
                grdVideo.AllowCustomPaging = true;

                if (!isNeedDS)
                {
                    //Hace la subscripción del origen de datos a la grilla
                    grdVideo.DataBind();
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
        protected void grdVideo_ItemCreated(object sender, GridItemEventArgs e)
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
        /// <param name="action">código de la acción</param>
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
            if (this.grdVideo.SelectedValue != null)
            {
                Session["StationByRemoteAdmin"] = this.grdVideo.SelectedValue.ToString();
            }
            return "";
        }

        public Telerik.WebControls.RadGrid getGrid(out string tittle)
        {
            tittle = lblTitulo.Text;
            return this.grdVideo;
        }

        /// <summary>
        /// Retorna el DisplayName correspondiente al campo que entra por argumento.
        /// </summary>
        /// <param name="AliasName">string con el AliasName a buscar.</param>
        /// <returns>string</returns>
        public string GetDisplayName(string AliasName)
        {
            string _Resultado = "";
            if (grdVideo != null)
            {
                var _columns = grdVideo.Columns;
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

        protected void grdVideo_PageSizeChanged(object source, GridPageSizeChangedEventArgs e)
        {
            grdVideo.CurrentPageIndex = 0;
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
