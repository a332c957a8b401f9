/*
 * Runs a staged survey for one station and its user, keeping the stage number, station id,
 * computer name and user list in Session between postbacks. Every postback advances the stage in
 * Page_Load, and Page_Load shows one panel, skipping any data stage whose survey detail list is
 * empty. The data stages build their form markup as strings and write the required fields into
 * hidden inputs. The Next buttons then read Request.Form and write user, station or additional
 * data through StationProfile. The final button calls SurveyCompleted on an Administrator built
 * from the station's computer name, then closes the browser window.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Renlaza.GALVARA.Business.Facade;
using AXCommonr;
using System.Reflection;
using Renlaza.GALVARA.Common.Config;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.Common.Entities;

using Telerik.WebControls;

namespace Renlaza.GALVARA.Web.SurveyUser
{
    /// <summary>
    /// Encuesta de usuarios
    /// </summary>
    public partial class SurveyUser : System.Web.UI.Page
    {
        /// <summary>
        /// Markup buffer for the current request. configUsers, configStationProfile and
        /// configAdditionalData each reset it, and the configText and configCombo* helpers append
        /// one table row's cells to it.
        /// </summary>
        string html;
        Survey survey;
        Catalogs catalogs;
        TCommonrAXClass commonr;
        /// <summary>
        /// itemType, flags and propertyInfo are only working storage for saveAdditional's
        /// reflection lookup, refilled on each call.
        /// </summary>
        Type itemType;
        BindingFlags flags;
        PropertyInfo[] propertyInfo;
        Renlaza.GALVARA.Business.Facade.User user;
        StationProfile stationProfile;
        /// <summary>
        /// Set by cmdUsersNext_Click before its form loop so that saveUsers can fill it field by
        /// field.
        /// </summary>
        Renlaza.Common.Entities.User infoUser;
        /// <summary>
        /// Filled by the click handlers and also written by saveUsers and saveStation, so it must
        /// be assigned before their form loops run.
        /// </summary>
        InfoStationProfile infoStationProfile;
        /// <summary>
        /// Created in cmdAdditionalNext_Click before saveAdditional is called for each posted
        /// field.
        /// </summary>
        InfoAdditionalData infoAdditionalData;
        List<InfoSurvey> listInfoSurvey;
        List<CatalogInfo> listCatalogInfo;
        List<Renlaza.Common.Entities.User> listUser;
        List<InfoSurveyDetail> listInfoSurveyDetail;
        List<InfoStationProfile> listStationProfile;
        /// <summary>
        /// Carga de la página
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // These facade objects are rebuilt on every request. Only Session and the hidden
            // inputs carry values from one request to the next.
            survey = new Survey();
            stationProfile = new StationProfile();
            commonr = new AXCommonr.TCommonrAXClass();
            user = new Renlaza.GALVARA.Business.Facade.User();
            string db;

            // First visit: check the query string, resolve the station and user, and start at
            // stage 0.
            if (!IsPostBack)
            {
                // Response.Redirect with a single argument ends the response, so the later checks
                // run only when sid and x are both present and non-empty.
                if (Request.QueryString["sid"] == null)
                {
                    Response.Redirect("Pages/Default.aspx");
                }
                if (Request.QueryString["sid"] == "")
                {
                    Response.Redirect("Pages/Default.aspx");
                }
                if (Request.QueryString["x"] == null)
                {
                    Response.Redirect("Pages/Default.aspx");
                }
                if (Request.QueryString["x"] == "")
                {
                    Response.Redirect("Pages/Default.aspx");
                }
                // DecryptDB turns the x parameter into an alias name in db, and the station
                // profiles are looked up by that alias.
                commonr.DecryptDB(Request.QueryString["x"].ToString(), out db);
                listStationProfile = stationProfile.ListStationProfileByAliasName(db);
                // Redirects unless at least one station matches the alias and sid equals the Id of
                // some survey returned by ListSurvey. This membership test is the only place sid
                // is read.
                if (listStationProfile.Count == 0 || !survey.ListSurvey().Exists(s => s.Id.ToString() == Request.QueryString["sid"]))
                {
                    Response.Redirect("Pages/Default.aspx");
                }
                if (listStationProfile.Count != 0)
                {
                    // Stage 0 is the welcome panel. Later postbacks count up from here.
                    Session["Stage"] = 0;
                    // The first matching station's Pcid becomes the page's station id. It is kept
                    // both in the hidden input and in Session["surveypcid"], and postbacks restore
                    // it from the session.
                    txtPcId.Value = listStationProfile[0].Pcid.ToString();
                    Session["surveypcid"] = txtPcId.Value;
                    // Reloads the profile by Pcid to get the computer name and the assigned user
                    // id.
                    listStationProfile = stationProfile.ListStationProfile(int.Parse(txtPcId.Value));
                    if (listStationProfile.Count != 0)
                    {
                        Session["surveyclient"] = listStationProfile[0].Pcname;
                        // The user is kept as a one-element list in Session["cliente"]. Every
                        // later reader takes element 0.
                        infoUser = user.GetObject(listStationProfile[0].Userid);
                        if (infoUser != null)
                        {
                            listUser = new List<Renlaza.Common.Entities.User>();
                            listUser.Add(infoUser);
                            Session["cliente"] = listUser;
                            txtUser.Text = infoUser.Uname;
                            txtUserId.Value = infoUser.CodeUser.ToString();
                        }
                    }
                }
            }
            else if (Session["Stage"] == null)
            {
                Response.Redirect("Pages/Default.aspx");
            }
            else
            {
                // La estación y el usuario son los que dieron el enlace y la búsqueda (en la sesión), no los que envía el formulario
                txtPcId.Value = (string)Session["surveypcid"];
                // Only a non-empty posted user id is replaced, taking the session user's CodeUser,
                // or "" when the session list is gone. An empty posted id stays empty, and
                // cmdUsersNext_Click then saves nothing.
                if (txtUserId.Value != "")
                {
                    txtUserId.Value = Session["cliente"] == null ? "" : ((List<Renlaza.Common.Entities.User>)Session["cliente"])[0].CodeUser.ToString();
                }
                // Page_Load runs before the button handlers. The stage therefore moves on before
                // the clicked step's data is saved. For example, clicking Next on the welcome
                // panel posts back with Stage 0 and this request renders Stage 1.
                Session["Stage"] = int.Parse(Session["Stage"].ToString()) + 1;
            }

            // All panels are hidden first, so only the panel chosen below is visible.
            disablePanel();

            // Each stage test re-reads Session["Stage"]. When a stage has no detail rows it sets
            // the next number, and the following block runs in the same request. For example,
            // Stage 1 with no user rows becomes 2 and the station panel shows; if that is empty
            // too, it becomes 3.
            if (Session["Stage"] != null)
            {
                if (int.Parse(Session["Stage"].ToString()) == 0)
                {
                    // The welcome and farewell texts and the title come from the first survey in
                    // the list.
                    listInfoSurvey = survey.ListSurvey();
                    if (listInfoSurvey.Count != 0)
                    {
                        lblTitleBase.Text = listInfoSurvey[0].Title;
                        txtWelcome.Text = listInfoSurvey[0].Welcome;
                        txtFarewell.Text = listInfoSurvey[0].Farewell;
                        if (listInfoSurvey[0].Image != null && listInfoSurvey[0].Image != "")
                        {
                            String imagePath = "";
                            AFS afs = new AFS();
                            Setting setting = new Setting();
                            // Setting 300 supplies the base address for the image. A '/' is added
                            // when missing, so "base" and "base/" both give
                            // "base/Countable_Support/" followed by the image name.
                            string url = setting.Get(300).Value;
                            if (!url.EndsWith("/"))
                                url = url + "/";
                            imagePath = url + "Countable_Support/" + listInfoSurvey[0].Image;

                            imgImage.Visible = true;
                            imgImage.Src = imagePath;
                        }
                    }
                    pnlWelcome.Visible = true;
                }

                if (int.Parse(Session["Stage"].ToString()) == 1)
                {
                    // Argument 0 selects the detail rows for the user stage. Argument 1 selects
                    // station rows and argument 2 additional-data rows.
                    listInfoSurveyDetail = survey.ListSurveyDetailByTableName(0);
                    if (listInfoSurveyDetail.Count == 0)
                    {
                        Session["Stage"] = 2;
                    }
                    else
                    {
                        // Every server-side lookup control is hidden here. configComboUsers shows
                        // again only those whose lookup table returns catalog rows.
                        lblDepartament.Visible = false;
                        lblCharges.Visible = false;
                        lblNumberDep.Visible = false;
                        lblCountry.Visible = false;
                        lblCity.Visible = false;
                        lblSite.Visible = false;
                        lblBuilding.Visible = false;
                        lblFloor.Visible = false;
                        lblCompany.Visible = false;
                        cboDepartament.Visible = false;
                        cboCharges.Visible = false;
                        cboNumberDep.Visible = false;
                        cboCountry.Visible = false;
                        cboCity.Visible = false;
                        cboSite.Visible = false;
                        cboBuilding.Visible = false;
                        cboFloor.Visible = false;
                        cboCompany.Visible = false;
                        imgDepartament.Visible = false;
                        imgCharges.Visible = false;
                        imgNumberDep.Visible = false;
                        imgCountry.Visible = false;
                        imgCity.Visible = false;
                        imgSite.Visible = false;
                        imgBuilding.Visible = false;
                        imgFloor.Visible = false;
                        imgCompany.Visible = false;

                        configUsers(listInfoSurveyDetail);
                        pnlUsers.Visible = true;
                    }
                }

                if (int.Parse(Session["Stage"].ToString()) == 2)
                {
                    listInfoSurveyDetail = survey.ListSurveyDetailByTableName(1);
                    if (listInfoSurveyDetail.Count == 0)
                    {
                        Session["Stage"] = 3;
                    }
                    else
                    {
                        configStationProfile(listInfoSurveyDetail);
                        pnlStationProfile.Visible = true;
                    }
                }

                if (int.Parse(Session["Stage"].ToString()) == 3)
                {
                    listInfoSurveyDetail = survey.ListSurveyDetailByTableName(2);
                    if (listInfoSurveyDetail.Count == 0)
                    {
                        Session["Stage"] = 4;
                    }
                    else
                    {
                        configAdditionalData(listInfoSurveyDetail);
                        pnlAdditionalData.Visible = true;
                    }
                }

                if (int.Parse(Session["Stage"].ToString()) == 4)
                {
                    pnlFarewell.Visible = true;
                }

                // Each Next button runs the client function validar with its stage number. A false
                // return from onclick cancels the postback.
                cmdUsersNext.Attributes.Add("onclick", "return validar(1);");
                cmdStationNext.Attributes.Add("onclick", "return validar(2);");
                cmdAdditionalNext.Attributes.Add("onclick", "return validar(3);");
            }
        }
        /// <summary>
        /// Desactiva las entidades de la página
        /// </summary>
        private void disablePanel()
        {
            // Resets every stage panel so that Page_Load can show exactly one.
            pnlWelcome.Visible = false;
            pnlUsers.Visible = false;
            pnlStationProfile.Visible = false;
            pnlAdditionalData.Visible = false;
            pnlFarewell.Visible = false;
        }
        /// <summary>
        /// Evento que da inicio a la encuesta
        /// </summary>
        protected void cmdWelcomeNext_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Evento para actualizar información del usuario
        /// </summary>
        protected void cmdUsersNext_Click(object sender, EventArgs e)
        {
            // txtUserId was already overwritten from the session user in Page_Load, so an empty
            // value here means there is no user to save.
            if (txtUserId.Value != "")
            {
                infoStationProfile = new InfoStationProfile();
                stationProfile = new StationProfile();
                // The stored profile is read again so that the fields this stage does not edit are
                // written back unchanged by Update.
                listStationProfile = stationProfile.ListStationProfile(int.Parse(txtPcId.Value));
                if (listStationProfile.Count > 0)
                {
                    infoStationProfile.Pcid = int.Parse(txtPcId.Value);
                    infoStationProfile.Userid = int.Parse(txtUserId.Value);
                    infoStationProfile.Comments = listStationProfile[0].Comments;
                    infoStationProfile.Detailstatusid = listStationProfile[0].Detailstatusid;
                    infoStationProfile.Levelpermitsid = listStationProfile[0].Levelpermitsid;
                    infoStationProfile.Departmentid = listStationProfile[0].Departmentid;
                    infoStationProfile.Numberdepid = listStationProfile[0].Numberdepid;
                    infoStationProfile.Countryid = listStationProfile[0].Countryid;
                    infoStationProfile.Cityid = listStationProfile[0].Cityid;
                    infoStationProfile.Siteid = listStationProfile[0].Siteid;
                    infoStationProfile.Buildingid = listStationProfile[0].Buildingid;
                    infoStationProfile.Floorid = listStationProfile[0].Floorid;
                    infoStationProfile.Companyid = listStationProfile[0].Companyid;

                    user = new Renlaza.GALVARA.Business.Facade.User();
                    listUser = (List<Renlaza.Common.Entities.User>)Session["cliente"];
                    infoUser = new Renlaza.Common.Entities.User();
                    // The object created on the line above is discarded. infoUser ends up as the
                    // user held in the session list, and only its CodeUser is replaced with the
                    // posted id.
                    infoUser = listUser[0];
                    infoUser.CodeUser = int.Parse(txtUserId.Value);
                    #region valores User enviados web
                    // Every posted key and value goes to saveUsers, which ignores keys it does not
                    // recognise. Both the generated inputs and the server dropdowns arrive this
                    // way.
                    for (int i = 0; i < Request.Form.Count; i++)
                    {
                        saveUsers(Request.Form.Keys[i].ToString(), Request.Form[i].ToString());
                    }
                    #endregion
                    // A birth date before year 1900 is stored as null. For example, 1899-12-31
                    // becomes null, while 1900-01-01 is kept.
                    if (infoUser.UserBirthDate != null)
                    {
                        if (infoUser.UserBirthDate.Value.Year < 1900)
                        {
                            infoUser.UserBirthDate = null;
                        }
                    }
                    // The station row is written first, carrying any phone, extension and email
                    // values that saveUsers copied onto it, and then the full user record.
                    stationProfile.Update(infoStationProfile);
                    stationProfile.UpdateUserComplete(infoUser);
                }
            }
        }
        /// <summary>
        /// Evento para actualizar información de la estación
        /// </summary>
        protected void cmdStationNext_Click(object sender, EventArgs e)
        {
            stationProfile = new StationProfile();
            // Requires at least one profile for the station id, because index 0 of an empty list
            // throws ArgumentOutOfRangeException.
            infoStationProfile = stationProfile.ListStationProfile(int.Parse(txtPcId.Value))[0];
            infoStationProfile.Pcid = int.Parse(txtPcId.Value);
            // The user id and contact fields come from the session user rather than the form, so
            // the station row carries the values held there.
            if (Session["cliente"] != null && Session["cliente"].ToString() != "")
            {
                listUser = (List<Renlaza.Common.Entities.User>)Session["cliente"];
                infoStationProfile.Userid = listUser[0].CodeUser;
                infoStationProfile.Userphone1 = listUser[0].Phone1;
                infoStationProfile.Userphone2 = listUser[0].Phone2;
                infoStationProfile.Userphone3 = listUser[0].Phone3;
                infoStationProfile.Userext = listUser[0].Ext;
                infoStationProfile.Useremail = listUser[0].Email;
            }
            #region valores Estacion enviados web
            // saveStation matches keys exactly against the select names, which
            // configStationProfile set to each row's FieldName.
            for (int i = 0; i < Request.Form.Count; i++)
            {
                saveStation(Request.Form.Keys[i].ToString(), Request.Form[i].ToString());
            }
            #endregion
            stationProfile.Update(infoStationProfile);
        }
        /// <summary>
        /// Evento para actualizar información adicional
        /// </summary>
        protected void cmdAdditionalNext_Click(object sender, EventArgs e)
        {
            stationProfile = new StationProfile();
            // A fresh record holds only Pcid and the posted fields that match one of its
            // properties. Every other property keeps its default.
            infoAdditionalData = new InfoAdditionalData();
            infoAdditionalData.Pcid = int.Parse(txtPcId.Value);
            #region valores Información Adicional enviados web
            for (int i = 0; i < Request.Form.Count; i++)
            {
                saveAdditional(Request.Form.Keys[i].ToString(), Request.Form[i].ToString());
            }
            #endregion
            // The record is written through UpdateAdditionalData as built, so fields absent from
            // the post are sent with their defaults.
            stationProfile.UpdateAdditionalData(infoAdditionalData);
        }
        /// <summary>
        /// Evento para configurar lista de usuarios
        /// </summary>
        private void configUsers(List<InfoSurveyDetail> listInfo)
        {
            // fieldNames collects "id,alias|" pairs for rows whose IsNull is 1. For example, a row
            // Phone1 with alias Tel adds "Phone1,Tel|". The result goes to the hidden txtUsers.
            string fieldNames = "";
            html = "<table cellpadding='0' cellspacing='0' style='width:100%;'>";
            html += "<tr><td style='width:20%;'></td><td style='width:80%;'></td></tr>";
            for (int i = 0; i < listInfo.Count; i++)
            {
                if (listInfo[i].IsNull == 1)
                {
                    // Lookup and date fields use the ClientID of their server control, because
                    // they are rendered as server controls rather than generated inputs. Every
                    // other field uses FieldName, which is the id given to its generated input.
                    switch (listInfo[i].FieldName)
                    {
                        case "CodDepto":
                            fieldNames = fieldNames + cboDepartament.ClientID + "," + listInfo[i].FieldAlias + "|";
                            break;
                        case "Cha_id":
                            fieldNames = fieldNames + cboCharges.ClientID + "," + listInfo[i].FieldAlias + "|";
                            break;
                        case "NumberDepId":
                            fieldNames = fieldNames + cboNumberDep.ClientID + "," + listInfo[i].FieldAlias + "|";
                            break;
                        case "CountryId":
                            fieldNames = fieldNames + cboCountry.ClientID + "," + listInfo[i].FieldAlias + "|";
                            break;
                        case "CityId":
                            fieldNames = fieldNames + cboCity.ClientID + "," + listInfo[i].FieldAlias + "|";
                            break;
                        case "SiteId":
                            fieldNames = fieldNames + cboSite.ClientID + "," + listInfo[i].FieldAlias + "|";
                            break;
                        case "BuildingId":
                            fieldNames = fieldNames + cboBuilding.ClientID + "," + listInfo[i].FieldAlias + "|";
                            break;
                        case "FloorId":
                            fieldNames = fieldNames + cboFloor.ClientID + "," + listInfo[i].FieldAlias + "|";
                            break;
                        case "CompanyId":
                            fieldNames = fieldNames + cboCompany.ClientID + "," + listInfo[i].FieldAlias + "|";
                            break;
                        case "User_birthdate":
                            fieldNames = fieldNames + cboUserBirthdate.ClientID + "," + listInfo[i].FieldAlias + "|";
                            break;
                        default:
                            fieldNames = fieldNames + listInfo[i].FieldName + "," + listInfo[i].FieldAlias + "|";
                            break;
                    }
                }

                // Each detail row produces a spacer row followed by a field row. A lookup row's
                // field row stays empty because its dropdown is a server control elsewhere on the
                // panel.
                html += "<tr><td colspan='2' style='height:5px;'></td></tr> <tr>";
                if (listInfo[i].IsLookUp == 0)
                {
                    // The birth date is entered through the RadDatePicker, so it gets a label text
                    // instead of generated markup.
                    if (listInfo[i].FieldName != "User_birthdate")
                    {
                        // UName is added whatever its IsNull value, so when IsNull is also 1 the
                        // pair "UName,alias|" appears twice.
                        if (listInfo[i].FieldName == "UName")
                        {
                            fieldNames = fieldNames + "UName" + "," + listInfo[i].FieldAlias + "|";
                        }
                        configText(listInfo[i]);
                    }
                    else
                    {
                        lblUserBirthdate.Text = listInfo[i].FieldAlias;
                        cboUserBirthdate.Visible = true;
                    }
                }
                else
                {
                    configComboUsers(listInfo[i]);
                }
                html += "</tr>";
            }
            html += "</table>";
            // The panel's content is replaced with the freshly built table on every render of this
            // stage.
            pnlUsersContent.InnerHtml = html;
            txtUsers.Value = fieldNames;
        }
        /// <summary>
        /// Evento para configurar lista de estaciones
        /// </summary>
        private void configStationProfile(List<InfoSurveyDetail> listInfo)
        {
            // Every station row is rendered as a select. A row whose TableLookUp matches no
            // catalog yields an empty field row.
            string fieldNames = "";
            html = "<table cellpadding='0' cellspacing='0' style='width:100%;'>";
            html += "<tr><td style='width:20%;'></td><td style='width:80%;'></td></tr>";
            for (int i = 0; i < listInfo.Count; i++)
            {
                if (listInfo[i].IsNull == 1)
                {
                    fieldNames = fieldNames + listInfo[i].FieldName + "," + listInfo[i].FieldAlias + "|";
                }

                html += "<tr><td colspan='2' style='height:5px;'></td></tr> <tr>";
                configComboStation(listInfo[i]);
                html += "</tr>";
            }
            html += "</table>";
            pnlStationContent.InnerHtml = html;
            txtStationProfile.Value = fieldNames;
        }
        /// <summary>
        /// Evento para configurar lista de información adicional
        /// </summary>
        private void configAdditionalData(List<InfoSurveyDetail> listInfo)
        {
            string fieldNames = "";
            string fieldNumbers = "";
            html = "<table cellpadding='0' cellspacing='0' style='width:100%;'>";
            html += "<tr><td style='width:20%;'></td><td style='width:80%;'></td></tr>";
            for (int i = 0; i < listInfo.Count; i++)
            {
                if (listInfo[i].IsNull == 1)
                {
                    fieldNames = fieldNames + listInfo[i].FieldName + "," + listInfo[i].FieldAlias + "|";
                }
                // Rows named FIELD followed by a number above 54 go to fieldNumbers. For example,
                // Field55 gives 55 and is added, while Field54 is not. A FIELD name whose
                // remainder is not an integer makes int.Parse throw FormatException.
                if (listInfo[i].FieldName.ToUpper().Contains("FIELD") && int.Parse(listInfo[i].FieldName.ToUpper().Replace("FIELD", "")) > 54)
                {
                    fieldNumbers = fieldNumbers + listInfo[i].FieldName + "," + listInfo[i].FieldAlias + "|";
                }

                html += "<tr><td colspan='2' style='height:5px;'></td></tr> <tr>";
                if (listInfo[i].IsLookUp == 0)
                {
                    configText(listInfo[i]);
                }
                else
                {
                    configComboAdditional(listInfo[i]);
                }
                html += "</tr>";
            }
            html += "</table>";
            // Both lists go to hidden inputs: required fields to txtAdditional, and FIELD numbers
            // above 54 to txtAdditionalNumber.
            pnlAdditionalContent.InnerHtml = html;
            txtAdditional.Value = fieldNames;
            txtAdditionalNumber.Value = fieldNumbers;
        }
        /// <summary>
        /// Configurar tipo de control label y textBox de acuerdo a la información cargada
        /// </summary>
        private void configText(InfoSurveyDetail info)
        {
            // The input's name is FieldName, so its Request.Form key is FieldName, which the save
            // helpers match. UName is prefilled with the current user name, attribute-encoded.
            if (info.FieldName == "UName")
            {
                html = html + "<td><a class='labelsbold'>" + info.FieldAlias + "</a></td> <td>";
                html = html + "<input id='" + info.FieldName + "' name='" + info.FieldName + "' value='" + HttpUtility.HtmlAttributeEncode(txtUser.Text) + "' type='text' maxlength='";
                html = html + info.Length + "' class='textbox' style='width:70%;' /> &nbsp; <img alt='" + info.Description + "' src='../images/ayuda.gif' /></td>";
            }
            else
            {
                html = html + "<td><a class='labelsbold'>" + info.FieldAlias + "</a></td> <td>";
                html = html + "<input id='" + info.FieldName + "' name='" + info.FieldName + "' type='text' maxlength='";
                html = html + info.Length + "' class='textbox' style='width:70%;' /> &nbsp; <img alt='" + info.Description + "' src='../images/ayuda.gif' /></td>";
            }
        }
        /// <summary>
        /// Configurar tipo de control label y dropdownlist de acuerdo a la información cargada
        /// </summary>
        private void configComboUsers(InfoSurveyDetail info)
        {
            // These new controls are placeholders that the switch replaces with the page's own
            // label, dropdown and help image. An unmatched TableLookUp leaves them as unattached
            // controls.
            Label lbl = new Label();
            DropDownList cbo = new DropDownList();
            Image img = new Image();
            CatalogInfo defaultRow = new CatalogInfo();
            catalogs = new Catalogs();
            // An extra row with value "0" and empty text is appended after binding data and then
            // selected, so the list opens on a blank entry. saveUsers ignores the value "0".
            defaultRow.Value = "0";
            defaultRow.Additional = "";
            switch (info.TableLookUp)
            {
                case "DEPARTAMENTOS":
                    listCatalogInfo = catalogs.List("DEPARTMENT");
                    lbl = lblDepartament;
                    cbo = cboDepartament;
                    img = imgDepartament;
                    break;
                case "CHARGES":
                    listCatalogInfo = catalogs.List("CHARGES");
                    lbl = lblCharges;
                    cbo = cboCharges;
                    img = imgCharges;
                    break;
                case "NUMBERDEP":
                    listCatalogInfo = catalogs.List("NUMBERDEP");
                    lbl = lblNumberDep;
                    cbo = cboNumberDep;
                    img = imgNumberDep;
                    break;
                case "COUNTRY":
                    listCatalogInfo = catalogs.List("COUNTRY");
                    lbl = lblCountry;
                    cbo = cboCountry;
                    img = imgCountry;
                    break;
                case "CITY":
                    listCatalogInfo = catalogs.List("CITY");
                    lbl = lblCity;
                    cbo = cboCity;
                    img = imgCity;
                    break;
                case "SITE":
                    listCatalogInfo = catalogs.List("SITE");
                    lbl = lblSite;
                    cbo = cboSite;
                    img = imgSite;
                    break;
                case "BUILDING":
                    listCatalogInfo = catalogs.List("BUILDING");
                    lbl = lblBuilding;
                    cbo = cboBuilding;
                    img = imgBuilding;
                    break;
                case "FLOOR":
                    listCatalogInfo = catalogs.List("FLOOR");
                    lbl = lblFloor;
                    cbo = cboFloor;
                    img = imgFloor;
                    break;
                case "COMPANY":
                    listCatalogInfo = catalogs.List("COMPANY");
                    lbl = lblCompany;
                    cbo = cboCompany;
                    img = imgCompany;
                    break;
            }
            if (listCatalogInfo != null)
            {
                // The blank row is added only after the count check, so an empty catalog leaves
                // its label, dropdown and image hidden.
                if (listCatalogInfo.Count > 0)
                {
                    listCatalogInfo.Add(defaultRow);

                    lbl.Text = info.FieldAlias;
                    lbl.Visible = true;
                    cbo.Visible = true;
                    img.Visible = true;
                    img.AlternateText = info.Description;

                    cbo.DataSource = listCatalogInfo;
                    // Catalog rows bind Value as the posted value and Additional as the visible
                    // text.
                    cbo.DataValueField = "Value";
                    cbo.DataTextField = "Additional";
                    cbo.DataBind();
                    cbo.SelectedValue = "0";
                }

            }
        }
        /// <summary>
        /// Configurar tipo de control label y dropdownlist de acuerdo a la información cargada
        /// </summary>
        private void configComboStation(InfoSurveyDetail info)
        {
            catalogs = new Catalogs();
            // Cleared first so that an unmatched TableLookUp renders nothing instead of reusing an
            // earlier catalog.
            listCatalogInfo = null;
            switch (info.TableLookUp)
            {
                case "DEPARTAMENTOS":
                    listCatalogInfo = catalogs.List("DEPARTMENT");
                    break;
                case "CHARGES":
                    listCatalogInfo = catalogs.List("CHARGES");
                    break;
                case "NUMBERDEP":
                    listCatalogInfo = catalogs.List("NUMBERDEP");
                    break;
                case "COUNTRY":
                    listCatalogInfo = catalogs.List("COUNTRY");
                    break;
                case "CITY":
                    listCatalogInfo = catalogs.List("CITY");
                    break;
                case "SITE":
                    listCatalogInfo = catalogs.List("SITE");
                    break;
                case "BUILDING":
                    listCatalogInfo = catalogs.List("BUILDING");
                    break;
                case "FLOOR":
                    listCatalogInfo = catalogs.List("FLOOR");
                    break;
                case "COMPANY":
                    listCatalogInfo = catalogs.List("COMPANY");
                    break;
            }
            if (listCatalogInfo != null)
            {
                if (listCatalogInfo.Count > 0)
                {
                    html = html + "<td><a class='labelsbold'>" + info.FieldAlias + "</a></td>";
                    html = html + "<td><select id='" + info.FieldName + "' name='" + info.FieldName + "' class='textbox' style='width:70%;'>";
                    // The leading option posts "", which saveStation skips, leaving the stored id
                    // as it was.
                    html = html + "<option value='' selected='selected'></option>";
                    for (int j = 0; j < listCatalogInfo.Count; j++)
                    {
                        html = html + "<option value='" + listCatalogInfo[j].Value + "'" + ">" + listCatalogInfo[j].Additional + "</option>";
                    }
                    html = html + "</select> &nbsp; <img alt='" + info.Description + "' src='../images/ayuda.gif' /></td>";
                }
            }
        }
        /// <summary>
        /// Configurar tipo de control label y dropdownlist de acuerdo a la información cargada
        /// </summary>
        private void configComboAdditional(InfoSurveyDetail info)
        {
            survey = new Survey();
            // The options come from the lookup named by the uppercased FieldName. Each option uses
            // the same Values string as both its value and its text.
            List<InfoInformationLookAdditionalData> list = survey.ListInformationLookByName(info.FieldName.ToUpper());
            if (list != null)
            {
                if (list.Count > 0)
                {
                    html = html + "<td><a class='labelsbold'>" + info.FieldAlias + "</a></td>";
                    html = html + "<td><select id='" + info.FieldName + "' name='" + info.FieldName + "' class='textbox' style='width:70%;'>";
                    html = html + "<option value='' selected='selected'></option>";
                    for (int i = 0; i < list.Count; i++)
                    {
                        html = html + "<option value='" + list[i].Values + "'" + ">" + list[i].Values + "</option>";
                    }
                    html = html + "</select> &nbsp; <img alt='" + info.Description + "' src='../images/ayuda.gif' /></td>";
                }
            }
        }
        /// <summary>
        /// Asignación de valores de usuario
        /// </summary>
        private void saveUsers(string nameField, string value)
        {
            // Keys are matched by substring and the first matching test returns, so a key is
            // handled only once. Contains also matches server control names that carry a container
            // prefix.
            if (nameField.Contains("UName"))
            {
                infoUser.Uname = value;
                return;
            }
            if (nameField.Contains("cboDepartament"))
            {
                // "" and the default row's "0" leave the user's current id unchanged. Any other
                // value is parsed as an integer.
                if (value != "" && value != "0")
                {
                    infoUser.CodeDepto = int.Parse(value);
                }
                return;
            }
            if (nameField.Contains("Address1"))
            {
                infoUser.Address1 = value;
                return;
            }
            if (nameField.Contains("Address2"))
            {
                infoUser.Address2 = value;
                return;
            }
            if (nameField.Contains("Address3"))
            {
                infoUser.Address3 = value;
                return;
            }
            if (nameField.Contains("Phone1"))
            {
                infoUser.Phone1 = value;
                // The phones, extension and email are also copied onto the station profile that
                // cmdUsersNext_Click saves with Update.
                infoStationProfile.Userphone1 = value;
                return;
            }
            if (nameField.Contains("Phone2"))
            {
                infoUser.Phone2 = value;
                infoStationProfile.Userphone2 = value;
                return;
            }
            if (nameField.Contains("Phone3"))
            {
                infoUser.Phone3 = value;
                infoStationProfile.Userphone3 = value;
                return;
            }
            if (nameField.Contains("Ext"))
            {
                infoUser.Ext = value;
                infoStationProfile.Userext = value;
                return;
            }
            if (nameField.Contains("Fax"))
            {
                infoUser.Fax = value;
                return;
            }
            if (nameField.Contains("Mobil"))
            {
                infoUser.Mobil = value;
                return;
            }
            if (nameField.Contains("EMail"))
            {
                infoUser.Email = value;
                infoStationProfile.Useremail = value;
                return;
            }
            if (nameField.Contains("cboCharges"))
            {
                if (value != "" && value != "0")
                {
                    infoUser.ChargeId = int.Parse(value);
                }
                return;
            }
            if (nameField.Contains("cboNumberDep"))
            {
                if (value != "" && value != "0")
                {
                    infoUser.NumberDepartmentId = int.Parse(value);
                }
                return;
            }
            if (nameField.Contains("cboCountry"))
            {
                if (value != "" && value != "0")
                {
                    infoUser.CountryId = int.Parse(value);
                }
                return;
            }
            if (nameField.Contains("cboCity"))
            {
                if (value != "" && value != "0")
                {
                    infoUser.CityId = int.Parse(value);
                }
                return;
            }
            if (nameField.Contains("cboSite"))
            {
                if (value != "" && value != "0")
                {
                    infoUser.SiteId = int.Parse(value);
                }
                return;
            }
            if (nameField.Contains("cboBuilding"))
            {
                if (value != "" && value != "0")
                {
                    infoUser.BuildingId = int.Parse(value);
                }
                return;
            }
            if (nameField.Contains("cboFloor"))
            {
                if (value != "" && value != "0")
                {
                    infoUser.FloorId = int.Parse(value);
                }
                return;
            }
            if (nameField.Contains("cboCompany"))
            {
                if (value != "" && value != "0")
                {
                    infoUser.CompanyId = int.Parse(value);
                }
                return;
            }
            if (nameField.Contains("cboUserBirthdate"))
            {
                // The date is taken from the picker control itself rather than from the posted
                // string. An empty picker gives null.
                infoUser.UserBirthDate = cboUserBirthdate.SelectedDate;
                return;
            }
        }
        /// <summary>
        /// Asignación de valores de estación
        /// </summary>
        private void saveStation(string nameField, string value)
        {
            // Unlike saveUsers, keys must match exactly and case-sensitively, and unknown keys are
            // ignored.
            switch (nameField)
            {
                case "DepartamentId":
                    if (value != "" && value != "0")
                    {
                        infoStationProfile.Departmentid = int.Parse(value);
                    }
                    break;
                case "NumberDepId":
                    if (value != "" && value != "0")
                    {
                        infoStationProfile.Numberdepid = int.Parse(value);
                    }
                    break;
                case "CountryId":
                    if (value != "" && value != "0")
                    {
                        infoStationProfile.Countryid = int.Parse(value);
                    }
                    break;
                case "CityId":
                    if (value != "" && value != "0")
                    {
                        infoStationProfile.Cityid = int.Parse(value);
                    }
                    break;
                case "SiteId":
                    if (value != "" && value != "0")
                    {
                        infoStationProfile.Siteid = int.Parse(value);
                    }
                    break;
                case "BuildingId":
                    if (value != "" && value != "0")
                    {
                        infoStationProfile.Buildingid = int.Parse(value);
                    }
                    break;
                case "FloorId":
                    if (value != "" && value != "0")
                    {
                        infoStationProfile.Floorid = int.Parse(value);
                    }
                    break;
                case "CompanyId":
                    if (value != "" && value != "0")
                    {
                        infoStationProfile.Companyid = int.Parse(value);
                    }
                    break;
            }
        }
        /// <summary>
        /// Asignación de valores de información adicional
        /// </summary>
        private void saveAdditional(string nameField, string value)
        {
            // The public properties that InfoAdditionalData itself declares are read again on
            // every call. A key that names no property is ignored.
            itemType = infoAdditionalData.GetType();
            flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            propertyInfo = itemType.GetProperties(flags);
            for (int i = 0; i < propertyInfo.Length; i++)
            {
                // Names are compared in upper case, so a posted key field55 sets a property named
                // Field55. SetValue passes the raw string, so a matched property that is not of
                // string type throws ArgumentException.
                if (propertyInfo[i].Name.ToUpper() == nameField.ToUpper())
                {
                    propertyInfo[i].SetValue(infoAdditionalData, value, null);
                    break;
                }
            }
        }
        /// <summary>
        /// Evento para finalizar la encuesta
        /// </summary>
        protected void cmdFarewellEnd_Click(object sender, EventArgs e)
        {
            // This is the computer name stored at stage 0. Without it the completion call is
            // skipped, but the window is still closed.
            string computerName = (string)Session["surveyclient"];
            if (computerName != null)
            {
                Settings settings = new Settings();
                // The port is read from the TCP setting eSetting.ARAConsolePort and passed,
                // together with the computer name, to the Administrator that receives
                // SurveyCompleted.
                Int32 port = settings.GetSettingTCP((int)eSetting.ARAConsolePort);
                Administrator admin = new Administrator(computerName, port);
                admin.SurveyCompleted();
            }

            var builder = new StringBuilder();

            builder.Append("<script language='javascript'>");
            builder.Append("window.close();");
            builder.Append("</script>");

            // The script is registered under the key JSScript only once per response, and it runs
            // when the returned page loads.
            if (!ClientScript.IsStartupScriptRegistered("JSScript"))
            {
                ClientScript.RegisterStartupScript(GetType(), "JSScript", builder.ToString());
            }
        }
        /// <summary>
        /// Evento para refrescar datos del usuario
        /// </summary>
        protected void ajxManager_AjaxRequest(object sender, AjaxRequestEventArgs e)
        {
            if (Session["cliente"] != null)
            {
                // Only the argument RefreshUser is handled, reloading the name and id from the
                // session user list. Any other argument changes nothing.
                switch (e.Argument)
                {
                    case "RefreshUser":
                        listUser = (List<Renlaza.Common.Entities.User>)Session["cliente"];
                        txtUser.Text = listUser[0].Uname;
                        txtUserId.Value = listUser[0].CodeUser.ToString();
                        break;
                }
            }
        }
        /// <summary>
        /// Montar la foto envíada por parametro
        /// </summary>
        /// <returns>Ruta de la imagen</returns>
        public string DecodingPhoto(string base64, string fileName)
        {
            // The file is written to the images folder under the given name, replacing any
            // existing file of that name.
            String filePath = Server.MapPath("../images") + @"\" + fileName;
            if (System.IO.File.Exists(filePath))
                System.IO.File.Delete(filePath);
            // The file is created before decoding, so input that is not valid Base64 leaves an
            // empty file and returns "".
            System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Create);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(fs);
            Byte[] bytClient;
            try
            {
                bytClient = Convert.FromBase64String(base64);
                writer.Write(bytClient);
                // On success the caller gets a path relative to the page, of the form
                // "../images/name".
                return "../images/" + fileName;
            }
            catch
            {
                return "";
            }
            finally
            {
                // The stream is closed in every case, including after a decode failure.
                fs.Close();
                bytClient = null;
                writer = null;
                base64 = null;
            }
        }
    }
}
