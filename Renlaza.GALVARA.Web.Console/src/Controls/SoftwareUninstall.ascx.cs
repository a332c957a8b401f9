using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;
using Renlaza.GALVARA.Common.Constants;
using Renlaza.GALVARA.Common.Objects;
using Renlaza.Common.Entities;
using System.Web.Script.Serialization;
using Renlaza.GALVARA.Web.Console.App_Code;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Librería de métodos y propiedades para la administración de la ventana politicas de desinstalacion que se encuentra en la funcionalidad RemoteAdministration
    /// </summary>
    public class SoftwareUninstall : System.Web.UI.UserControl
    {
        #region variables
        object qs;
        #endregion
        #region Controles
        protected RadioButtonList typeSoftware;
        protected DropDownList DropSoftware;
        protected Button Search;
        protected Telerik.WebControls.RadPanelbar RadPanelbar1;
        protected Button UninstallCommand;
        protected Label ValueOption;
        protected Label ValueOptionText;
        protected TextBox CustomCommand;
        protected Button SaveCommand;
        protected HiddenField PcIdView;
        #endregion
        #region Propiedades
        /// <summary>
        /// lista de checkbox de las estaciones
        /// </summary>
        public string CheckBoxListStations
        {
            get
            {
                var _controlList = (CheckBoxList)FindControlRecursive(RadPanelbar1, "CheckBoxListStations");
                return _controlList.ClientID;
            }
        }

        /// <summary>
        /// json de la lista de estados y actualizaciones de software
        /// </summary>
        public string JsonStatusProfile
        {
            get
            {
                var infoList = new List<InfoStationProfile>();

                if (StationsProfile.Any())
                {
                    // copias: las cadenas se escapan para el json, no en la lista del ViewState ni en la de la sesión
                    foreach (var item in StationsProfile.Select(p => new InfoStationProfile { Pcid = p.Pcid, Pcname = p.Pcname, Pcaliasname = p.Pcaliasname, UninstallString = p.UninstallString, CustomUninstall = p.CustomUninstall }))
                    {
                        if (!string.IsNullOrEmpty(item.UninstallString))
                        {
                            item.UninstallString = item.UninstallString.Replace("\\", @"\\").Replace("\"", "^");
                        }

                        if (!string.IsNullOrEmpty(item.CustomUninstall))
                        {
                            item.CustomUninstall = item.CustomUninstall.Replace("\\", @"\\").Replace("\"", "^");
                        }
                        infoList.Add(item);
                    }
                }

                return new JavaScriptSerializer().Serialize(infoList);
            }
        }

        #endregion
        #region Variables de sesion

        /// <summary>
        /// id de software que se obtiene desde el dropdown
        /// </summary>
        private string SoftwareId
        {
            get
            {
                if (ViewState["unistallSoftware"] != null)
                {
                    return ViewState["unistallSoftware"].ToString();
                }
                else
                {
                    return "";
                }
            }

            set
            {
                ViewState["unistallSoftware"] = value;
            }
        }

        /// <summary>
        /// pcid con el software seleccionado en la lista de estaciones
        /// </summary>
        private string PcId
        {
            get
            {
                if (ViewState["PcId"] != null)
                {
                    return ViewState["PcId"].ToString();
                }
                else
                {
                    return "";
                }
            }

            set
            {
                ViewState["PcId"] = value;
            }
        }

        private List<InfoStationProfile> StationsProfile
        {
            get
            {
                if (ViewState["stationsProfile"] != null)
                {
                    return (List<InfoStationProfile>)ViewState["stationsProfile"];
                }
                else
                {
                    return new List<InfoStationProfile>();
                }
            }
            set
            {
                ViewState["stationsProfile"] = value;
            }
        }
        #endregion

        #region metodos
        /// <summary>
        /// evento que se lanza al cargar la página.
        /// </summary>
        /// <param name="sender">generador del evento</param>
        /// <param name="e">objeto con información sobre el evento</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            var sessionGroupId = Convert.ToString(Session["GroupId"]);
            var viewStateGroupId = ViewState["SessionGroupId"] == null ? string.Empty : ViewState["SessionGroupId"].ToString();
            if (viewStateGroupId != sessionGroupId)
            {
                ViewState["SessionGroupId"] = sessionGroupId;
                this.LoadData();
            }
        }

        /// <summary>
        /// Carga los datos del control
        /// </summary>
        public void LoadData()
        {
            FillDrop(int.Parse(typeSoftware.SelectedValue));//type =1 software
            SoftwareId = DropSoftware.SelectedValue;
            ClearListStations();
            FillListStations();
        }

        /// <summary>
        /// limpia la lista de estaciones
        /// </summary>
        private void ClearListStations()
        {
            var _controlList = (CheckBoxList)FindControlRecursive(RadPanelbar1, "CheckBoxListStations");

            _controlList.DataSource = new List<InfoStationProfile>();
            _controlList.DataTextField = "Pcaliasname";
            _controlList.DataValueField = "Pcid";
            _controlList.DataBind();

            PcIdView.Value = "";
        }

        /// <summary>
        /// llena el dropdown de software 
        /// </summary>
        /// <param name="typeSoftware">id del tipo de software</param>
        private void FillDrop(int typeSoftware)
        {
            var _software = new Renlaza.GALVARA.Business.Facade.Software();
            var sInfoSoftwareList = new List<InfoSoftwareList>();

            //validar el tipo de software para llenar el dropdown
            if (typeSoftware == 1)
            {
                if (Session["GroupId"] != null)
                {
                    if (int.Parse(Session["GroupId"].ToString()) == -2)
                    {
                        sInfoSoftwareList = _software.ListSoftware();
                    }
                    else
                    {
                        sInfoSoftwareList = _software.ListSoftwareListbyGroupUser(int.Parse(Session["GroupId"].ToString()), ((UserInfo)Session["User"]).Id);
                    }
                }
                else
                {
                    sInfoSoftwareList = _software.ListSoftware();
                }
            }
            else
            {
                if (Session["GroupId"] != null)
                {
                    if (int.Parse(Session["GroupId"].ToString()) == -2)
                    {
                        sInfoSoftwareList = _software.ListSoftwareUpdate();
                    }
                    else
                    {
                        sInfoSoftwareList = _software.ListSoftwareListbyGroupUpdate(int.Parse(Session["GroupId"].ToString()), ((UserInfo)Session["User"]).Id);
                    }
                }
                else
                {
                    sInfoSoftwareList = _software.ListSoftwareUpdate();
                }
            }

            if (sInfoSoftwareList.Any())
            {
                DropSoftware.DataSource = sInfoSoftwareList;
                DropSoftware.DataTextField = "Name";
                DropSoftware.DataValueField = "Id";
                DropSoftware.SelectedIndex = 0;
                DropSoftware.DataBind();
            }
            else
            {
                DropSoftware.Items.Clear();
            }
        }

        /// <summary>
        /// llena la lista de estaciones
        /// </summary>
        private void FillListStations()
        {
            List<InfoStationProfile> _infoStationProfileList = null;
            try
            {
                var _softwareId = 0;
                int.TryParse(SoftwareId, out _softwareId);
                var stationProfile = new StationProfile();

                if (_softwareId > 0)
                {
                    var _controlList = (CheckBoxList)FindControlRecursive(RadPanelbar1, "CheckBoxListStations");

                    _infoStationProfileList = stationProfile.ListStationBySoftwareId(int.Parse(SoftwareId));
                    StationsProfile = _infoStationProfileList;
                    _controlList.DataSource = _infoStationProfileList;
                    _controlList.DataTextField = "Pcaliasname";
                    _controlList.DataValueField = "Pcid";
                    _controlList.DataBind();
                }
            }
            catch (Exception)
            {
                MessageBox.ShowGlobal("UnknowError");
            }
        }

        /// <summary>
        /// buscar el panel de la lista de estaciones
        /// </summary>
        /// <param name="root">control raiz</param>
        /// <param name="id">control asociado a la lista de estaciones</param>
        /// <returns>control padre</returns>
        private Control FindControlRecursive(Control root, string id)
        {
            if (root.ID == id)
            {
                return root;
            }

            foreach (Control ctl in root.Controls)
            {
                Control FoundCtl = FindControlRecursive(ctl, id);
                if (FoundCtl != null)
                {
                    return FoundCtl;
                }
            }

            return null;
        }

        /// <summary>
        /// evento de la busqueda de las estaciones
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Search_Click(object sender, EventArgs e)
        {
            SoftwareId = DropSoftware.SelectedValue;
            FillListStations();
        }

        /// <summary>
        /// llena la lista de estaciones cuando cambia el checbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void typeSoftware_SelectedIndexChanged(object sender, EventArgs e)
        {
            string _radio = ((RadioButtonList)sender).SelectedValue;//obtiene el valor del check seleccionado
            FillDrop(int.Parse(_radio));//se envia el tipo de software seleccionado
            ClearListStations();
        }

        /// <summary>
        /// Guardar el comando actualizado
        /// </summary>
        /// <param name="sender">objeto que genro metodo</param>
        /// <param name="e">argumentos del evento</param>
        protected void SaveCommand_Click(object sender, EventArgs e)
        {
            int _pcid = 0;
            int _softwareid = 0;
            int.TryParse(PcIdView.Value, out _pcid);
            int.TryParse(DropSoftware.SelectedValue, out _softwareid);
            if (_pcid > 0 && _softwareid > 0) 
            {
                Renlaza.GALVARA.Business.Facade.Software _software = new Renlaza.GALVARA.Business.Facade.Software();
                _software.UpdateCustomSoftware(int.Parse(DropSoftware.SelectedValue), _pcid, CustomCommand.Text);
                //actualizando el valor en la lista.
                foreach (InfoStationProfile item in StationsProfile)
                {
                    if (item.Pcid == _pcid)
                    {
                        item.CustomUninstall = CustomCommand.Text;
                    }
                }
            }
        }

        /// <summary>
        /// desinstalar un software de las estaciones seleccionadas
        /// </summary>
        /// <param name="sender">objeto que genera el evento</param>
        /// <param name="e">evento</param>
        protected void UninstallCommand_Click(object sender, EventArgs e)
        {
            var _sb = new System.Text.StringBuilder();
            var _query = new Renlaza.GALVARA.Web.Console.App_Code.QueryString();
            var _tabId = 1;
            var _url = "";
            _query.Add("type", ((int)MenuApp.DELETESOFTWARE).ToString());
            var _selectedList = new List<InfoStationProfile>();
            _query.Add("pcid", "5");
            // Hidden para dejar un valor de PCId independientemente es para llamar la publicación en la función abajo

            var _controlList = (CheckBoxList)FindControlRecursive(RadPanelbar1, "CheckBoxListStations");

            var _itemValue = 0;
            foreach (ListItem item in _controlList.Items)
            {
                if (item.Selected)
                {
                    int.TryParse(item.Value, out _itemValue);
                    _selectedList.Add(StationsProfile.Find(x => x.Pcid == _itemValue));
                }
            }
            
            Session["UninstallCommandList"] = _selectedList;
            Session["SoftwareUninstall"] = DropSoftware.SelectedItem == null ? "" : DropSoftware.SelectedItem.Text;
            _url = "../Pages/RemoteAdministration.aspx" + _query.ToString();

            if (_selectedList.Any())
            {
                _sb.Append("<script Type=\"text/javascript\">showwindow(" + _tabId + ",'" + _url + "')</script>");
            }
            else
            {
                _sb.Append("<script Type=\"text/javascript\">alert('Debe seleccionar al menos una estación')</script>");
            }

            Page.ClientScript.RegisterStartupScript(typeof(string), "showwindow", _sb.ToString());
        }

        public int ValidateNumber(string number)
        {
            int result = 0;
            int.TryParse(number, out result);
            return result;
        }
        #endregion
    }
}
