/*
 * Shows and edits the profile of one workstation: its physical state, permission level, dates,
 * assigned user contact data and location. On first load, the combos are filled from catalog
 * tables and locked. The station id comes from the pcid query value or, if that is absent, from
 * the first id in the StationByRemoteAdmin session entry, and GetInfo copies the first profile row
 * into the controls. Edit unlocks the form, Cancel relocks and reloads it, and Apply writes the
 * user contact data and the station profile back through the StationProfile facade. The station
 * and user ids travel between postbacks in hidden fields, and an Ajax RefreshUser request copies a
 * user from session into the form.
 */
#region Using

using System;
using System.Text;
using System.Web.UI;
using System.Collections.Generic;

using Telerik.WebControls;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Web.Console.App_Code;
using Renlaza.GALVARA.Business.Facade;

#endregion

namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class StationProfile : System.Web.UI.Page
    {
        private List<Renlaza.Common.Entities.User> listUser;
        private List<CatalogInfo> listCatalogInfo;
        private List<InfoStationProfile> listStationProfile;
        /// <summary>
        /// catalogs and catalogInfo are created in LoadObject and must exist before any SetCombo
        /// call. catalogInfo is one placeholder object reused for every combo.
        /// </summary>
        private Catalogs catalogs;
        private CatalogInfo catalogInfo;
        private StationInfo stationInfo;
        private Renlaza.Common.Entities.User infoUser;
        private InfoStationProfile infoStationProfile;
        private Renlaza.GALVARA.Business.Facade.User user;
        private Stations stations;
        private Renlaza.GALVARA.Business.Facade.StationProfile stationProfile;

        /// <summary>
        /// Método que permite obtener el ID de la estación que viene en el QueryString
        /// </summary>
        private int pcID
        {
            // Reads pcid from the current query string on each access and returns -1 when there is
            // no query string or no pcid key. A non-numeric pcid makes int.Parse throw.
            get
            {
                int _pcid = -1;
                QueryString qs = QueryString.FromCurrent();
                if ((qs != null))
                {
                    if (qs.GetValue("pcid") != null)
                    {
                        _pcid = int.Parse(qs.GetValue("pcid"));
                    }
                    else
                    {
                        _pcid = -1;
                    }
                }
                else
                {
                    _pcid = -1;
                }
                return _pcid;
            }
            set { pcID = value; }
        }

        /// <summary>
        /// Método para la carga inicial de la págona (evento Load)
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                lblTitulo.Text = Resources.Resource.StationProfile;
                lblSubTitulo.Text = Resources.Resource.Workstationdetail;
                LoadObject();
                string stationId = "";
                // Without pcid, the session entry may hold several comma-separated ids, so
                // SelectOneStation first cuts it to the first id, which is then read back.
                if (pcID == -1)
                {
                    SelectOneStation(true);
                    //Obtener el identificador de la estación desde la sesión
                    stationId = (string)Session["StationByRemoteAdmin"];
                }
                else
                {
                    stationId = pcID.ToString();
                }
                // LoadObject has already bound the combos, so the SelectedValue assignments in
                // GetInfo have items to match. int.Parse throws if stationId is not numeric.
                GetInfo(int.Parse(stationId));
            }
        }

        /// <summary>
        /// Método quye permite obtener la información de las estaciones
        /// </summary>
        /// <param name="stationId">Id de la estación seleccionada</param>
        public void GetInfo(int stationId)
        {
            this.logApp(213);
            user = new Renlaza.GALVARA.Business.Facade.User();
            infoUser = new Renlaza.Common.Entities.User();
            stations = new Stations();
            stationProfile = new Renlaza.GALVARA.Business.Facade.StationProfile();

            //Busca la información de la Estación de trabajo según el Identificador
            stationInfo = stations.Get(stationId);

            //Busca la información de la Estación de trabajo según el Identificador en la vista
            listStationProfile = stationProfile.ListStationProfile(stationId);
            // Both the station record and the profile list must be present. Only the first profile
            // row is read, and the station record supplies only the two dates. The station and
            // user ids are also stored in hidden fields so that Cancel and Apply can use them on
            // later postbacks.
            if (stationInfo != null && listStationProfile != null)
            {
                // Información estación y detalle
                txtStationId.Value = listStationProfile[0].Pcid.ToString();
                txtDescription.Text = listStationProfile[0].Comments;
                txtStationWork.Text = listStationProfile[0].Pcaliasname;
                cboStatePhysical.SelectedValue = listStationProfile[0].Detailstatusid.ToString();
                cboLevel.SelectedValue = listStationProfile[0].Levelpermitsid.ToString();
                txtDateLoadInitial.Text = stationInfo.LoadingDate.ToString("dd/MM/yyyy HH:mm:ss");
                txtDateInventory.Text = stationInfo.AssetDate.ToString("dd/MM/yyyy HH:mm:ss");

                // Información del usuario
                txtUserId.Value = listStationProfile[0].Userid.ToString();
                txtTelephoneOne.Text = listStationProfile[0].Userphone1;
                txtTelephoneTwo.Text = listStationProfile[0].Userphone2;
                txtTelephoneThree.Text = listStationProfile[0].Userphone3;
                txtExtention.Text = listStationProfile[0].Userext;
                txtEmail.Text = listStationProfile[0].Useremail;
                cboDepartment.SelectedValue = listStationProfile[0].Departmentid.ToString();
                cboNumberDepartment.SelectedValue = listStationProfile[0].Numberdepid.ToString();
                cboCountry.SelectedValue = listStationProfile[0].Countryid.ToString();
                cboCity.SelectedValue = listStationProfile[0].Cityid.ToString();
                cboOffice.SelectedValue = listStationProfile[0].Siteid.ToString();
                cboEdifice.SelectedValue = listStationProfile[0].Buildingid.ToString();
                cboFloor.SelectedValue = listStationProfile[0].Floorid.ToString();
                cboBranch.SelectedValue = listStationProfile[0].Companyid.ToString();

                // An empty or "0" user id means no user is assigned, so name and alias are left
                // untouched. Otherwise they are loaded from the user facade, while phones and
                // email already came from the profile row.
                if (txtUserId.Value != "" && txtUserId.Value != "0")
                {
                    infoUser = user.GetObject(int.Parse(txtUserId.Value));
                    txtName.Text = infoUser.Uname;
                    txtUserAlias.Value = infoUser.UserName;
                }
            }
        }

        /// <summary>
        /// Método que permite cargar la información de las listas
        /// </summary>
        private void LoadObject()
        {
            // The facades are created anew here because page fields do not survive between
            // requests. After the ten combos are bound, the form is put in read mode.
            catalogs = new Catalogs();
            catalogInfo = new CatalogInfo();
            user = new Renlaza.GALVARA.Business.Facade.User();
            infoUser = new Renlaza.Common.Entities.User();

            // Llenar combos
            SetCombo(cboStatePhysical, "DETAILSSTATUS");
            SetCombo(cboLevel, "LEVEL_PERMITS");
            SetCombo(cboDepartment, "DEPARTMENT");
            SetCombo(cboNumberDepartment, "NUMBERDEP");
            SetCombo(cboCountry, "COUNTRY");
            SetCombo(cboCity, "CITY");
            SetCombo(cboOffice, "SITE");
            SetCombo(cboEdifice, "BUILDING");
            SetCombo(cboFloor, "FLOOR");
            SetCombo(cboBranch, "COMPANY");

            // Habilita o Desabilita los objetos
            EnabledObject(false);
        }

        /// <summary>
        /// Método que permite asignar la información a los controles combo.
        /// </summary>
        /// <param name="combo">control a asignar la información</param>
        /// <param name="description">describe la tabla maestra obtener la información</param>
        private void SetCombo(RadComboBox combo, string description)
        {
            //Seleccioanr valor por defecto
            catalogInfo.Value = "0";
            // The same object, with value "0" and empty text, is appended to every combo's list as
            // the no-selection entry.
            catalogInfo.Additional = "";

            listCatalogInfo = catalogs.List(description);
            // It is added after the catalog rows, so it ends up last; a COUNTRY catalog with three
            // rows binds four items.
            listCatalogInfo.Add(catalogInfo);

            // Item value and text are taken from the value and additional properties of each
            // CatalogInfo.
            combo.DataValueField = "value";
            combo.DataTextField = "additional";
            combo.DataSource = listCatalogInfo;
            combo.DataBind();
            // Each combo starts on the "0" entry, and GetInfo may then move it to a stored id.
            combo.SelectedValue = "0";
        }

        /// <summary>
        /// Método para habilitar los campos de texto
        /// </summary>
        /// <param name="state">boolean, true para habilitar y false para deshabilitar</param>
        private void EnabledObject(bool state)
        {
            // With true, every input plus Apply and Cancel become enabled. Edit and Close always
            // take the opposite value, so they are usable only in read mode.
            txtDescription.Enabled = state;
            cboStatePhysical.Enabled = state;
            cboLevel.Enabled = state;
            txtDateLoadInitial.Enabled = state;
            txtDateInventory.Enabled = state;
            txtName.Enabled = state;
            cmdName.Enabled = state;
            txtTelephoneOne.Enabled = state;
            txtTelephoneTwo.Enabled = state;
            txtTelephoneThree.Enabled = state;
            txtExtention.Enabled = state;
            txtEmail.Enabled = state;
            cboDepartment.Enabled = state;
            cboNumberDepartment.Enabled = state;
            cboCountry.Enabled = state;
            cboCity.Enabled = state;
            cboOffice.Enabled = state;
            cboEdifice.Enabled = state;
            cboFloor.Enabled = state;
            cboBranch.Enabled = state;
            cmdApply.Enabled = state;
            cmdCancel.Enabled = state;
            if (state)
            {
                cmdEdit.Enabled = false;
                cmdClose.Enabled = false;
            }
            else
            {
                cmdEdit.Enabled = true;
                cmdClose.Enabled = true;
            }
        }

        /// <summary>
        /// Método para cerrar la ventana
        /// </summary>
        protected void cmdClose_Click(object sender, System.EventArgs e)
        {
            StringBuilder script = new StringBuilder();
            // Emits a startup script that calls the client-side Close function when the response
            // renders. Because it is registered under the key "Close", it is added at most once
            // per page.
            script.Append("<script>Close ()</script>");
            ClientScript.RegisterStartupScript(typeof(string), "Close", script.ToString());
        }

        /// <summary>
        /// Método para habilitar los controles
        /// </summary>
        protected void cmdEdit_Click(object sender, System.EventArgs e)
        {
            EnabledObject(true);
        }

        /// <summary>
        /// Método para cancelar cualquier cambio
        /// </summary>
        protected void cmdCancel_Click(object sender, System.EventArgs e)
        {
            // Discards edits by relocking the form and reloading it from the station id kept in
            // the hidden field. The combos are not rebound; only their selected values are reset.
            EnabledObject(false);
            GetInfo(int.Parse(txtStationId.Value));
        }

        /// <summary>
        /// Método para aplicar los cambios hechos al detalle de la estación y actualizar
        /// </summary>
        protected void cmdApply_Click(object sender, System.EventArgs e)
        {
            this.logApp(54);
            user = new Renlaza.GALVARA.Business.Facade.User();
            infoUser = new Renlaza.Common.Entities.User();
            infoStationProfile = new InfoStationProfile();
            stationProfile = new Renlaza.GALVARA.Business.Facade.StationProfile();

            // User data is saved only when a user is assigned. The user row is updated first, and
            // the same contact values are then copied into the profile object so that the station
            // update carries them too.
            if (txtUserId.Value != "" && txtUserId.Value != "0")
            {
                infoUser.CodeUser = int.Parse(txtUserId.Value);
                infoUser.Uname = txtName.Text;
                infoUser.UserName = txtUserAlias.Value;
                infoUser.Phone1 = txtTelephoneOne.Text;
                infoUser.Phone2 = txtTelephoneTwo.Text;
                infoUser.Phone3 = txtTelephoneThree.Text;
                infoUser.Ext = txtExtention.Text;
                infoUser.Email = txtEmail.Text;

                //Actualizar información del usuario
                stationProfile.UpdateUser(infoUser);

                // Actualizar variable para actualización del detalle
                infoStationProfile.Userid = int.Parse(txtUserId.Value);
                infoStationProfile.Userphone1 = txtTelephoneOne.Text;
                infoStationProfile.Userphone2 = txtTelephoneTwo.Text;
                infoStationProfile.Userphone3 = txtTelephoneThree.Text;
                infoStationProfile.Userext = txtExtention.Text;
                infoStationProfile.Useremail = txtEmail.Text;
            }

            // Actualizar variable para actualización de la estación
            infoStationProfile.Pcid = int.Parse(txtStationId.Value);
            infoStationProfile.Comments = txtDescription.Text;
            // Each combo value is parsed as an int, so the placeholder entry is stored as 0.
            infoStationProfile.Detailstatusid = int.Parse(cboStatePhysical.SelectedValue);
            infoStationProfile.Levelpermitsid = int.Parse(cboLevel.SelectedValue);
            infoStationProfile.Departmentid = int.Parse(cboDepartment.SelectedValue);
            infoStationProfile.Numberdepid = int.Parse(cboNumberDepartment.SelectedValue);
            infoStationProfile.Countryid = int.Parse(cboCountry.SelectedValue);
            infoStationProfile.Cityid = int.Parse(cboCity.SelectedValue);
            infoStationProfile.Siteid = int.Parse(cboOffice.SelectedValue);
            infoStationProfile.Buildingid = int.Parse(cboEdifice.SelectedValue);
            infoStationProfile.Floorid = int.Parse(cboFloor.SelectedValue);
            infoStationProfile.Companyid = int.Parse(cboBranch.SelectedValue);

            //Actualizar información de la estación
            stationProfile.Update(infoStationProfile);

            // Refrescar controles
            EnabledObject(false);
            // The success message is sent back as an Ajax response script that opens a radalert of
            // 330 by 210 pixels, with the resource text placed directly inside the JavaScript
            // string.
            this.ajxManager.ResponseScripts.Add("radalert('<br /><br />" + Resources.Resource.StationProfileUpdateSuccessfully + "', 330, 210, 'GALVARA Renlaza Asset Management');"); 
        }

        /// <summary>
        /// Método para evento de control Rad de Ajax
        /// </summary>
        protected void ajxManager_AjaxRequest(object sender, AjaxRequestEventArgs e)
        {
            // Acts only when Session["cliente"] is set, and ignores any argument other than
            // RefreshUser.
            if (Session["cliente"] != null)
            {
                switch (e.Argument)
                {
                    case "RefreshUser":

                        // The session value is cast to a List of User, and only its first entry is
                        // used. The hidden id and alias fields receive that user so that a later
                        // Apply updates the same user.
                        listUser = (List<Renlaza.Common.Entities.User>)Session["cliente"];
                        txtName.Text = listUser[0].Uname;
                        txtUserId.Value = listUser[0].CodeUser.ToString();
                        txtUserAlias.Value = listUser[0].UserName;
                        txtTelephoneOne.Text = listUser[0].Phone1;
                        txtTelephoneTwo.Text = listUser[0].Phone2;
                        txtTelephoneThree.Text = listUser[0].Phone3;
                        txtExtention.Text = listUser[0].Ext;
                        txtEmail.Text = listUser[0].Email;
                        break;
                }
            }
        }

        /// <summary>
        /// Método para llamar la ventana de búsqueda de usuario
        /// </summary>
        protected void cmdName_Click(object sender, System.EventArgs e)
        {
            // Opens SearchClient.aspx in a centered, modal RadWindow of 760 by 455 pixels through
            // an Ajax response script.
            this.ajxManager.ResponseScripts.Add("var win = radopen('SearchClient.aspx', null); win.Center(); win.SetModal(true); win.SetSize(760, 455); win.SetTitle();");
        }

        /// <summary>
        /// Método para consultar y crear el log de la aplicación.
        /// </summary>
        private void logApp(int action)
        {
            // Builds an event record for the given action code, with start and end each taken from
            // the clock at this moment, and hands it to Controller.ReviewAction.
            EventLogInfo eventLog = new EventLogInfo();
            eventLog.ActionID = action;
            eventLog.FechaInicio = DateTime.Now;
            eventLog.FechaFin = DateTime.Now;
            Controller.ReviewAction(eventLog);
        }

        /// <summary>
        /// Dejar en la sesión solo el primer identificador de estación
        /// </summary>
        private void SelectOneStation(bool OneStation)
        {
            // With OneStation true, a session value such as "12,15,40" becomes "12", and a single
            // id stays unchanged. A missing session entry makes the ToString call throw.
            if (OneStation)
            {
                string stations = Session["StationByRemoteAdmin"].ToString();
                string[] pcids = stations.Split(new char[] { ',' });
                Session["StationByRemoteAdmin"] = pcids[0];
            }
        }
    }
}
