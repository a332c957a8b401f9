/*
 * Runs a wizard page that configures one survey: its URL, title, logo image, welcome and farewell
 * texts, and which user, station-profile and additional-data fields it contains. The multipage
 * rmpSurvey holds the views: 0 to 3 for the general settings and the three field grids, 4 for a
 * row editor and 5 for the wizard's option list. A panel bar and label links move between views
 * only while the matching section is enabled. ProcessRequest copies a selected grid row into the
 * editor and cmdSave_Click writes it back, with txtTab and txtData remembering which grid and row
 * across the postback. Generating deletes the stored survey, inserts a new one and saves each
 * grid's included rows through saveConfig, while a posted logo is stored as Logo.<extension> and
 * uploaded.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Objects;
using Renlaza.GALVARA.Web.Console.App_Code;

namespace Renlaza.GALVARA.Web.Console.Pages
{
    /// <summary>
    /// Clase de interface de codigo detrás para el objeto Encuesta
    /// </summary>
    public partial class SurveyWizard : System.Web.UI.Page
    {
        #region Members Class

        /// <summary>
        /// Working objects for the current request. A new page instance serves each request, so
        /// handlers create a fresh Survey before use and nothing here carries over between
        /// postbacks. listInfoSurveyDetailConfig and infoSurveyDetailConfig are shared scratch
        /// fields that the NeedDataSource handlers, saveConfig and the ItemCreated handlers each
        /// overwrite.
        /// </summary>
        Survey survey;
        Renlaza.GALVARA.Business.Facade.StationProfile stationProfile;
        Renlaza.GALVARA.Common.Entities.InfoSurvey infoSurvey;
        Renlaza.GALVARA.Common.Entities.InfoSurveyDetailConfig infoSurveyDetailConfig;
        InfoFieldConfiguration infoFieldConfiguration;
        List<Renlaza.GALVARA.Common.Entities.InfoSurvey> listInfoSurvey;
        List<Renlaza.GALVARA.Common.Entities.InfoSurveyDetailConfig> listInfoSurveyDetailConfig;

        #endregion

        #region Constantes

        /// <summary>
        /// Used only by Page_Load. rbtToolOne_OnClick declares a local variable of the same name
        /// that hides this field.
        /// </summary>
        AppSettingsReader configuration;

        #endregion

        #region Metodos

        #region Eventos Pagina

        protected void Page_Load(object sender, EventArgs e)
        {
            // Form values and control states are set only on the first request; after that they
            // come back from view state, and postbacks only handle a logo upload.
            if (!IsPostBack)
            {
                survey = new Survey();
                listInfoSurvey = new List<Renlaza.GALVARA.Common.Entities.InfoSurvey>();
                // Only the first element of this list is used as the current survey. An empty list
                // means no survey is stored yet.
                listInfoSurvey = survey.ListSurvey();
                lblSubTituloOne.Text = Resources.Resource.SurveySubTittle;
                lblTextCallWizardSurvey.InnerHtml = Resources.Resource.TextCallWizardSurvey;

                // The first load opens view 6. That view is reached only here, since the other
                // handlers select views 0 to 5.
                rmpSurvey.SelectedIndex = 6;

                // With no stored survey, the URL comes from the urlSurvey app setting, and all
                // optional fields and the three grid sections stay disabled until the wizard
                // (rbtToolOne_OnClick) turns them on.
                if (listInfoSurvey.Count == 0)
                {
                    configuration = new AppSettingsReader();

                    txtUrl.Text = configuration.GetValue("urlSurvey", typeof(System.String)).ToString();
                    
                    lblTittle.Enabled = false;
                    txtTittle.Enabled = false;

                    lblImagen.Enabled = false;
                    txtImagen.Enabled = false;
                    cmdImagen.Disabled = true;

                    lblWelcome.Enabled = false;
                    txtWelcome.Enabled = false;

                    lblFarewell.Enabled = false;
                    txtFarewell.Enabled = false;

                    rpbPanelBarOne.Items[1].Enabled = false;
                    rpbPanelBarOne.Items[2].Enabled = false;
                    rpbPanelBarOne.Items[3].Enabled = false;
                }
                else
                {
                    txtUrl.Text = listInfoSurvey[0].Url;

                    txtTittle.Text = listInfoSurvey[0].Title;
                    txtImagen.Text = listInfoSurvey[0].Image;
                    txtWelcome.Text = listInfoSurvey[0].Welcome;
                    txtFarewell.Text = listInfoSurvey[0].Farewell;

                    // A stored field that is null or empty was not chosen in the wizard, so its
                    // label and input are disabled. For example, a survey saved with Title ""
                    // reopens with the title box greyed out.
                    if(listInfoSurvey[0].Title == null || listInfoSurvey[0].Title == "")
                    {
                        lblTittle.Enabled = false;
                        txtTittle.Enabled = false;
                    }

                    if (listInfoSurvey[0].Image == null || listInfoSurvey[0].Image == "")
                    {
                        lblImagen.Enabled = false;
                        txtImagen.Enabled = false;
                        cmdImagen.Disabled = true;
                    }

                    if (listInfoSurvey[0].Welcome == null || listInfoSurvey[0].Welcome == "")
                    {
                        lblWelcome.Enabled = false;
                        txtWelcome.Enabled = false;
                    }

                    if (listInfoSurvey[0].Farewell == null || listInfoSurvey[0].Farewell == "")
                    {
                        lblFarewell.Enabled = false;
                        txtFarewell.Enabled = false;
                    }

                    Session["rpbPanelBarTwo"] = false;
                    Session["rpbPanelBarThree"] = false;
                    Session["rpbPanelBarFour"] = false;
                }

                // Runs on every first load, in both branches. It may redirect away, so the
                // controls set above can be discarded before they render.
                Permissions();
            }
            else
            {
                // On a postback that carries a file from the cmdImagen input, the file is kept
                // only if its last dot-separated part is an extension that an installed image
                // decoder lists.
                if (cmdImagen.PostedFile != null && cmdImagen.PostedFile.FileName != "")
                {
                    Setting setting = new Setting();

                    // Setting 300 supplies the target site URL that AFS.UploadFile receives below.
                    String siteUrl = setting.Get(300).Value;

                    // The extension is the last element after splitting on '.'. For "my.logo.PNG"
                    // that gives ["my","logo","PNG"] and the extension "PNG". A name with no dot
                    // gives one element, so Length > 1 rejects it.
                    string[] valor = cmdImagen.PostedFile.FileName.Split('.');

                    if (valor.Length > 1 && IsImageExtension(valor[valor.Length - 1]))
                    {
                        // Every upload is stored under the fixed name Logo.<extension> in the
                        // images folder one level up. cmdGenerateSurvey rebuilds that same name
                        // from txtImagen, so the two must agree.
                        string filename = Server.MapPath("..\\images\\Logo." + valor[valor.Length - 1]);

                        // Any earlier logo with the same extension is deleted before saving. A
                        // logo with a different extension (Logo.jpg vs Logo.png) is left in place.
                        if (System.IO.File.Exists(filename))
                        {
                            System.IO.File.Delete(filename);
                        }

                        cmdImagen.PostedFile.SaveAs(filename);
                        // The textbox keeps the client's original file name. Only its extension is
                        // used later, when the survey is generated.
                        txtImagen.Text = cmdImagen.PostedFile.FileName;
                        txtImageSave.Text = "";
 
                        AFS afs = new AFS();

                        // Sends the saved local file to the site URL read from setting 300, under
                        // the Countable_Support/ folder.
                        afs.UploadFile(siteUrl, filename, @"Countable_Support/");
                    }
                }
            }
        }

        #endregion

        #region Metodos grdUser

        /// <summary>
        /// Telerik calls this whenever the grid needs data, including after Rebind. Each call
        /// reloads the user field configuration from the facade.
        /// </summary>
        protected void grdUser_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            survey = new Survey();
            listInfoSurveyDetailConfig = survey.ListUsersConfig();
            grdUser.DataSource = listInfoSurveyDetailConfig;

            // The first row's IsNull flag equal to 1 disables the users section. The check runs
            // only while panel item 0 is enabled, so it does nothing while cmdNewSurvey has the
            // panel locked.
            if (listInfoSurveyDetailConfig[0].IsNull == 1 && rpbPanelBarOne.Items[0].Enabled)
            {
                rpbPanelBarOne.Items[1].Enabled = false;
            }
        }

        #endregion

        #region Metodos grdStationProfile

        /// <summary>
        /// Same pattern as grdUser_NeedDataSource, for the station-profile fields. A first row with
        /// IsNull 1 disables panel item 2.
        /// </summary>
        protected void grdStationProfile_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            survey = new Survey();
            listInfoSurveyDetailConfig = survey.ListStationProfileConfig();
            grdStationProfile.DataSource = listInfoSurveyDetailConfig;

            if (listInfoSurveyDetailConfig[0].IsNull == 1 && rpbPanelBarOne.Items[0].Enabled)
            {
                rpbPanelBarOne.Items[2].Enabled = false;
            }
        }
        #endregion

        #region Metodos grdDataAdditional

        /// <summary>
        /// Same pattern for the additional-data fields. A first row with IsNull 1 disables panel
        /// item 3.
        /// </summary>
        protected void grdDataAdditional_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            survey = new Survey();
            listInfoSurveyDetailConfig = survey.ListAdditionalConfig();
            grdDataAdditional.DataSource = listInfoSurveyDetailConfig;

            if (listInfoSurveyDetailConfig[0].IsNull == 1 && rpbPanelBarOne.Items[0].Enabled)
            {
                rpbPanelBarOne.Items[3].Enabled = false;
            }
        }

        #endregion

        #region Metodos rbtTool

        /// <summary>
        /// Metodo para evento del toolBar (rbtTool).
        /// </summary>
        /// <param name="sender">Objeto que ejecuta el evento.</param>
        /// <param name="e">Argumentos del evento.</param>
        protected void rbtTool_OnClick(object sender, RadToolbarClickEventArgs e)
        {
            switch (e.Button.CommandName)
            {
                // Opens the wizard's option list (view 5) and locks every toolbar button and panel
                // section. rbtToolOne_OnClick unlocks them again when the wizard runs or exits.
                case "cmdNewSurvey":
                    {
                        logApp(232);
                        rmpSurvey.SelectedIndex = 5;

                        rbtTool.Items[0].Enabled = false;
                        rbtTool.Items[1].Enabled = false;
                        rbtTool.Items[2].Enabled = false;
                        rbtTool.Items[3].Enabled = false;

                        rpbPanelBarOne.Items[0].Enabled = false;
                        rpbPanelBarOne.Items[1].Enabled = false;
                        rpbPanelBarOne.Items[2].Enabled = false;
                        rpbPanelBarOne.Items[3].Enabled = false;

                        break;
                    }
                // Leaves silently, without logging or saving, when permission 233 is missing.
                case "cmdGenerateSurvey":
                    {
                        if (!Controller.HasPermition(233))
                        {
                            break;
                        }

                        logApp(233);
                        int surveyId = 0;
                        string filename = "";

                        infoSurvey = new InfoSurvey();

                        survey = new Survey();

                        // Only the extension of the name in txtImagen is kept. For
                        // "C:\pics\brand.gif" the stored image name is "Logo.gif", the same name
                        // Page_Load used when the upload was saved. An empty box stores "".
                        if (txtImagen.Text != "")
                        {
                            string[] valor = txtImagen.Text.Split('.');
                            filename = "Logo." + valor[valor.Length - 1];
                        }

                        infoSurvey.Url = txtUrl.Text;
                        infoSurvey.Image = filename;
                        infoSurvey.Title = txtTittle.Text;
                        infoSurvey.Welcome = txtWelcome.Text;
                        infoSurvey.Farewell = txtFarewell.Text;

                        // The order matters: the old survey is deleted first, InsertSurvey returns
                        // the new ID, and each detail list is built with that ID. Types 0, 1 and 2
                        // are the user, station-profile and additional-data grids in that order.
                        survey.DeleteSurvey();
                        surveyId = survey.InsertSurvey(infoSurvey);
                        survey.InsertSurveyDetail(saveConfig(surveyId, 0),0);
                        survey.InsertSurveyDetail(saveConfig(surveyId, 1),1);
                        survey.InsertSurveyDetail(saveConfig(surveyId, 2),2);

                        ajxManagerOne.ResponseScripts.Add("radalert('<br /><br />" + Resources.Resource.SurveyGeneratedSuccessfully + "', 330, 210, 'GALVARA Renlaza Asset Management');");

                        break;
                    }
                // Registers a startup script that opens the lookup setup page in a client window
                // through the page's showwindow function. The same script key is used by
                // cmdUpdateDefaults, which is fine because one request runs only one case.
                case "cmdConfigLookUp":
                    {
                        logApp(238);

                        StringBuilder sb = new StringBuilder();
                        sb.Append("<script Type=\"text/javascript\">");
                        sb.Append("showwindow(1,'SetupLookUp.aspx')");
                        sb.Append("</script>");

                        ClientScript.RegisterStartupScript(typeof(string), "showwindow", sb.ToString());
                        break;
                    }
                case "cmdUpdateDefaults":
                    {
                        logApp(239);

                        StringBuilder sb = new StringBuilder();
                        sb.Append("<script Type=\"text/javascript\">");
                        sb.Append("showwindow(1,'UpdateDefaults.aspx')");
                        sb.Append("</script>");

                        ClientScript.RegisterStartupScript(typeof(string), "showwindow", sb.ToString());
                        break;
                    }
                case "cmdExitSurvey":
                    {
                        // Response.Redirect(string) ends the current response, so the break after
                        // it is not reached.
                        Response.Redirect("Default.aspx");
                        break;
                    }
            }
        }

        #endregion

        #region Metodos para Guardar en la Base de Datos

        /// <summary>
        /// Builds the detail rows for one grid, chosen by type (0 users, 1 station profile, 2
        /// additional data), from the grid's current checkbox and cell values. It keeps only rows
        /// whose Include box is checked and stamps each with surveyId. Any other type returns an
        /// empty list. The result replaces the shared listInfoSurveyDetailConfig field.
        /// </summary>
        private List<Renlaza.GALVARA.Common.Entities.InfoSurveyDetailConfig> saveConfig(int surveyId, int type)
        {
            listInfoSurveyDetailConfig = new List<InfoSurveyDetailConfig>();

            switch (type)
            {
                case 0: //Usuarios

                    for (int i = 0; i < grdUser.Items.Count; i++)
                    {
                        infoSurveyDetailConfig = new InfoSurveyDetailConfig();

                        // Each flag column renders its value as a CheckBox that is the first
                        // control in its cell, so the cast depends on that column layout.
                        CheckBox chkIncluir = (CheckBox)grdUser.Items[i]["Include"].Controls[0];
                        CheckBox chkLook = (CheckBox)grdUser.Items[i]["LookUp"].Controls[0];
                        CheckBox chkVisible = (CheckBox)grdUser.Items[i]["Visible"].Controls[0];
                        CheckBox chkObligatorio = (CheckBox)grdUser.Items[i]["Obligatory"].Controls[0];
                        CheckBox chkEditar = (CheckBox)grdUser.Items[i]["Edit"].Controls[0];

                        // Include is set on every new object, but only included rows get the
                        // remaining values and are added to the list.
                        infoSurveyDetailConfig.Include = chkIncluir.Checked;

                        if (chkIncluir.Checked)
                        {
                            infoSurveyDetailConfig.SurveyId = surveyId;
                            infoSurveyDetailConfig.LookUp = chkLook.Checked;
                            // The row's key string is cut after the first ':' and stripped of
                            // quotes and the closing brace. For {DataInternal:"Code"} that gives
                            // "Code"}, then Code. A key value that itself contains ':' would be
                            // cut at that point.
                            infoSurveyDetailConfig.DataInternal = grdUser.Items[i].KeyValues.Split(':')[1].Replace("\"", "").Replace("}", "");
                            // Keeps only the first space-separated word of the displayed type. For
                            // example, "varchar (50)" becomes "varchar".
                            infoSurveyDetailConfig.DataType = grdUser.Items[i]["DataType"].Text.Split(' ')[0];
                            // Int32.Parse throws if the Length cell is empty or not numeric.
                            infoSurveyDetailConfig.Length = Int32.Parse(grdUser.Items[i]["Length"].Text);
                            infoSurveyDetailConfig.Visible = chkVisible.Checked;
                            infoSurveyDetailConfig.Obligatory = chkObligatorio.Checked;
                            infoSurveyDetailConfig.Edit = chkEditar.Checked;
                            // Empty grid cells render as "&nbsp;", so it is removed to store an
                            // empty label or description rather than the entity text.
                            infoSurveyDetailConfig.Label = grdUser.Items[i]["Label"].Text.Replace("&nbsp;", "");
                            infoSurveyDetailConfig.Description = grdUser.Items[i]["Description"].Text.Replace("&nbsp;", "");

                            listInfoSurveyDetailConfig.Add(infoSurveyDetailConfig);
                        }
                    }
                    break;
                case 1: //Perfil

                    for (int i = 0; i < grdStationProfile.Items.Count; i++)
                    {
                        infoSurveyDetailConfig = new InfoSurveyDetailConfig();

                        CheckBox chkIncluir = (CheckBox)grdStationProfile.Items[i]["Include"].Controls[0];
                        CheckBox chkLook = (CheckBox)grdStationProfile.Items[i]["LookUp"].Controls[0];
                        CheckBox chkVisible = (CheckBox)grdStationProfile.Items[i]["Visible"].Controls[0];
                        CheckBox chkObligatorio = (CheckBox)grdStationProfile.Items[i]["Obligatory"].Controls[0];
                        CheckBox chkEditar = (CheckBox)grdStationProfile.Items[i]["Edit"].Controls[0];

                        infoSurveyDetailConfig.Include = chkIncluir.Checked;

                        if (chkIncluir.Checked)
                        {
                            infoSurveyDetailConfig.SurveyId = surveyId;
                            infoSurveyDetailConfig.LookUp = chkLook.Checked;
                            infoSurveyDetailConfig.DataInternal = grdStationProfile.Items[i].KeyValues.Split(':')[1].Replace("\"", "").Replace("}", "");
                            infoSurveyDetailConfig.DataType = grdStationProfile.Items[i]["DataType"].Text.Split(' ')[0];
                            infoSurveyDetailConfig.Length = Int32.Parse(grdStationProfile.Items[i]["Length"].Text);
                            infoSurveyDetailConfig.Visible = chkVisible.Checked;
                            infoSurveyDetailConfig.Obligatory = chkObligatorio.Checked;
                            infoSurveyDetailConfig.Edit = chkEditar.Checked;
                            infoSurveyDetailConfig.Label = grdStationProfile.Items[i]["Label"].Text.Replace("&nbsp;", "");
                            infoSurveyDetailConfig.Description = grdStationProfile.Items[i]["Description"].Text.Replace("&nbsp;", "");

                            listInfoSurveyDetailConfig.Add(infoSurveyDetailConfig);
                        }
                    }
                    break;
                case 2: // Datos Adicionales

                    // Before rebuilding, every additional field configuration with field source 1
                    // is deleted. This happens even when no row ends up included, which leaves
                    // none.
                    stationProfile = new Renlaza.GALVARA.Business.Facade.StationProfile();
                    stationProfile.DeleteAdditionalFieldConfigurationByFieldSource(1);

                    for (int i = 0; i < grdDataAdditional.Items.Count; i++)
                    {
                        infoSurveyDetailConfig = new InfoSurveyDetailConfig();

                        CheckBox chkIncluir = (CheckBox)grdDataAdditional.Items[i]["Include"].Controls[0];
                        CheckBox chkLook = (CheckBox)grdDataAdditional.Items[i]["LookUp"].Controls[0];
                        CheckBox chkVisible = (CheckBox)grdDataAdditional.Items[i]["Visible"].Controls[0];
                        CheckBox chkObligatorio = (CheckBox)grdDataAdditional.Items[i]["Obligatory"].Controls[0];
                        CheckBox chkEditar = (CheckBox)grdDataAdditional.Items[i]["Edit"].Controls[0];

                        infoSurveyDetailConfig.Include = chkIncluir.Checked;

                        if (chkIncluir.Checked)
                        {
                            infoSurveyDetailConfig.SurveyId = surveyId;
                            infoSurveyDetailConfig.LookUp = chkLook.Checked;
                            infoSurveyDetailConfig.DataInternal = grdDataAdditional.Items[i].KeyValues.Split(':')[1].Replace("\"", "").Replace("}", "");
                            infoSurveyDetailConfig.DataType = grdDataAdditional.Items[i]["DataType"].Text.Split(' ')[0];
                            infoSurveyDetailConfig.Length = Int32.Parse(grdDataAdditional.Items[i]["Length"].Text);
                            infoSurveyDetailConfig.Visible = chkVisible.Checked;
                            infoSurveyDetailConfig.Obligatory = chkObligatorio.Checked;
                            infoSurveyDetailConfig.Edit = chkEditar.Checked;
                            infoSurveyDetailConfig.Label = grdDataAdditional.Items[i]["Label"].Text.Replace("&nbsp;", "");
                            infoSurveyDetailConfig.Description = grdDataAdditional.Items[i]["Description"].Text.Replace("&nbsp;", "");

                            listInfoSurveyDetailConfig.Add(infoSurveyDetailConfig);

                            // Each included additional-data row is also written as a
                            // station-profile field configuration with source 1, matching the
                            // source deleted above.
                            infoFieldConfiguration = new InfoFieldConfiguration();

                            infoFieldConfiguration.Name = grdDataAdditional.Items[i]["Label"].Text.Replace("&nbsp;", "");
                            // Unlike DataInternal in the survey detail, Number comes from the
                            // DataInternal cell's displayed text, with "&nbsp;" removed.
                            infoFieldConfiguration.Number = grdDataAdditional.Items[i]["DataInternal"].Text.Replace("&nbsp;", "");
                            infoFieldConfiguration.Source = 1;

                            // The data type code is derived from the column length: 50 gives 1, 80
                            // gives 2 and 0 gives 3. Any other length leaves TypeData at whatever
                            // value a new InfoFieldConfiguration holds.
                            switch (Int32.Parse(grdDataAdditional.Items[i]["Length"].Text))
                            {
                                case 50:
                                    infoFieldConfiguration.TypeData = 1;
                                    break;
                                case 80:
                                    infoFieldConfiguration.TypeData = 2;
                                    break;
                                case 0:
                                    infoFieldConfiguration.TypeData = 3;
                                    break;
                            }

                            // The visibility checkbox is stored as the integer 1 or 0.
                            if (chkVisible.Checked)
                            {
                                infoFieldConfiguration.Visible = 1;
                            }
                            else
                            {
                                infoFieldConfiguration.Visible = 0;
                            }

                            stationProfile.InsertAdditionalFieldConfiguration(infoFieldConfiguration);
                        }
                    }
                    break;
            }
            return listInfoSurveyDetailConfig;
        }

        #endregion

        #region Metodos btMenu

        /// <summary>
        /// Forwards the context-menu item value to ProcessRequest, which uses it as the edit
        /// action.
        /// </summary>
        protected void rmnMenu_ItemClick(object sender, RadMenuEventArgs e)
        {
            ProcessRequest(e.Item.Value);
        }

        /// <summary>
        /// Copies the first selected row of the chosen grid into the editor controls and opens the
        /// editor (view 4). txtData keeps the row index and txtTab keeps the grid (1 users, 2
        /// station profile, 3 additional data) so that cmdSave_Click and cmdCancel_Click can find
        /// them on the next postback. With no selected row, nothing is copied, but the editor view
        /// still opens.
        /// </summary>
        private void ProcessRequest(string accion)
        {
            switch (accion)
            {
                case "EditarUsuarios":
                    
                    if (grdUser.SelectedIndexes.Count > 0)
                    {

                        txtData.Value = grdUser.SelectedIndexes[0].ToString();

                        CheckBox chkIncluir = (CheckBox)grdUser.Items[Int32.Parse(txtData.Value)]["Include"].Controls[0];
                        CheckBox chkLook = (CheckBox)grdUser.Items[Int32.Parse(txtData.Value)]["LookUp"].Controls[0];
                        CheckBox chkVisibilidad = (CheckBox)grdUser.Items[Int32.Parse(txtData.Value)]["Visible"].Controls[0];
                        CheckBox chkObligatorio = (CheckBox)grdUser.Items[Int32.Parse(txtData.Value)]["Obligatory"].Controls[0];
                        CheckBox chkEditar = (CheckBox)grdUser.Items[Int32.Parse(txtData.Value)]["Edit"].Controls[0];

                        chkInclude.Checked = chkIncluir.Checked;
                        chkLookUp.Checked = chkLook.Checked;
                        chkVisible.Checked = chkVisibilidad.Checked;
                        chkObligatory.Checked = chkObligatorio.Checked;
                        chkEdit.Checked = chkEditar.Checked;
                        txtName.Text = grdUser.Items[Int32.Parse(txtData.Value)]["Data"].Text.Replace("&nbsp;", "");
                        txtLabel.Text = grdUser.Items[Int32.Parse(txtData.Value)]["Label"].Text.Replace("&nbsp;", "");
                        txtDescription.Text = grdUser.Items[Int32.Parse(txtData.Value)]["Description"].Text.Replace("&nbsp;", "");

                        txtTab.Value = "1";
                    }
                    break;
                // The station-profile case copies no LookUp value, so chkLookUp keeps its previous
                // state.
                case "EditarProfile":
                    
                    if (grdStationProfile.SelectedIndexes.Count > 0)
                    {
                        txtData.Value = grdStationProfile.SelectedIndexes[0].ToString();

                        CheckBox chkIncluir = (CheckBox)grdStationProfile.Items[Int32.Parse(txtData.Value)]["Include"].Controls[0];
                        CheckBox chkVisibilidad = (CheckBox)grdStationProfile.Items[Int32.Parse(txtData.Value)]["Visible"].Controls[0];
                        CheckBox chkObligatorio = (CheckBox)grdStationProfile.Items[Int32.Parse(txtData.Value)]["Obligatory"].Controls[0];
                        CheckBox chkEditar = (CheckBox)grdStationProfile.Items[Int32.Parse(txtData.Value)]["Edit"].Controls[0];

                        chkInclude.Checked = chkIncluir.Checked;
                        chkVisible.Checked = chkVisibilidad.Checked;
                        chkObligatory.Checked = chkObligatorio.Checked;
                        chkEdit.Checked = chkEditar.Checked;
                        txtName.Text = grdStationProfile.Items[Int32.Parse(txtData.Value)]["Data"].Text.Replace("&nbsp;", "");
                        txtLabel.Text = grdStationProfile.Items[Int32.Parse(txtData.Value)]["Label"].Text.Replace("&nbsp;", "");
                        txtDescription.Text = grdStationProfile.Items[Int32.Parse(txtData.Value)]["Description"].Text.Replace("&nbsp;", "");

                        txtTab.Value = "2";
                    }
                    break;
                case "EditarAdditional":

                    if (grdDataAdditional.SelectedIndexes.Count > 0)
                    {
                        txtData.Value = grdDataAdditional.SelectedIndexes[0].ToString();

                        CheckBox chkIncluir = (CheckBox)grdDataAdditional.Items[Int32.Parse(txtData.Value)]["Include"].Controls[0];
                        CheckBox chkLook = (CheckBox)grdDataAdditional.Items[Int32.Parse(txtData.Value)]["LookUp"].Controls[0];
                        CheckBox chkVisibilidad = (CheckBox)grdDataAdditional.Items[Int32.Parse(txtData.Value)]["Visible"].Controls[0];
                        CheckBox chkObligatorio = (CheckBox)grdDataAdditional.Items[Int32.Parse(txtData.Value)]["Obligatory"].Controls[0];
                        CheckBox chkEditar = (CheckBox)grdDataAdditional.Items[Int32.Parse(txtData.Value)]["Edit"].Controls[0];

                        chkInclude.Checked = chkIncluir.Checked;
                        chkLookUp.Checked = chkLook.Checked;
                        chkVisible.Checked = chkVisibilidad.Checked;
                        chkObligatory.Checked = chkObligatorio.Checked;
                        chkEdit.Checked = chkEditar.Checked;
                        txtName.Text = grdDataAdditional.Items[Int32.Parse(txtData.Value)]["Data"].Text.Replace("&nbsp;", "");
                        txtLabel.Text = grdDataAdditional.Items[Int32.Parse(txtData.Value)]["Label"].Text.Replace("&nbsp;", "");
                        txtDescription.Text = grdDataAdditional.Items[Int32.Parse(txtData.Value)]["Description"].Text.Replace("&nbsp;", "");

                        txtTab.Value = "3";

                        // Only additional-data rows let the LookUp box be edited. cmdSave_Click
                        // and cmdCancel_Click disable it again.
                        chkLookUp.Enabled = true;
                    }
                    break;
            }

            // Runs for every action, including one that matched no case or had no selection.
            rmpSurvey.SelectedIndex = 4;
        }

        #endregion

        #region Metodos tlbMenuOne

        protected void rbtToolOne_OnClick(object sender, Telerik.WebControls.RadToolbarClickEventArgs e)
        {
            switch (e.Button.CommandName)
            {
                case "cmdCallAssistent":
                    {
                        logApp(234);

                        // List items 4, 5 and 6 choose the users, station-profile and
                        // additional-data sections. At least one must be selected. Otherwise an
                        // alert is shown and the method returns before the grid rebinds and the
                        // toolbar restore at its end.
                        if (!lstWizardCheck.Items[4].Selected && !lstWizardCheck.Items[5].Selected && !lstWizardCheck.Items[6].Selected)
                        {
                            ajxManagerOne.ResponseScripts.Add("radalert('<br /><br />" + Resources.Resource.SurveyOptionValidate + "', 330, 210, 'GALVARA Renlaza Asset Management');");
                            return;
                        }
                        else
                        {
                            //Reiniciar el formulario

                            AppSettingsReader configuration = new AppSettingsReader();
                    
                            // Resets the form to its defaults: the URL from the urlSurvey app
                            // setting, every text box cleared.
                            txtUrl.Text = configuration.GetValue("urlSurvey", typeof(System.String)).ToString();
                            txtImagen.Text = "";
                            txtImageSave.Text = "";
                            txtTittle.Text = "";
                            txtWelcome.Text = "";
                            txtFarewell.Text = "";

                            survey = new Survey();
                            // The stored survey is deleted as soon as the wizard runs, before any
                            // new survey is generated.
                            survey.DeleteSurvey();

                            // Every optional field is disabled first. List items 0 to 3 (title,
                            // welcome, farewell, image) then re-enable only the chosen ones.
                            lblTittle.Enabled = false;
                            txtTittle.Enabled = false;

                            lblWelcome.Enabled = false;
                            txtWelcome.Enabled = false;

                            lblFarewell.Enabled = false;
                            txtFarewell.Enabled = false;

                            lblImagen.Enabled = false;
                            txtImagen.Enabled = false;
                            cmdImagen.Disabled = true;

                            if (lstWizardCheck.Items[0].Selected)
                            {
                                lblTittle.Enabled = true;
                                txtTittle.Enabled = true;
                            }

                            if (lstWizardCheck.Items[1].Selected)
                            {
                                lblWelcome.Enabled = true;
                                txtWelcome.Enabled = true;
                            }

                            if (lstWizardCheck.Items[2].Selected)
                            {
                                lblFarewell.Enabled = true;
                                txtFarewell.Enabled = true;
                            }

                            if (lstWizardCheck.Items[3].Selected)
                            {
                                lblImagen.Enabled = true;
                                txtImagen.Enabled = true;
                                cmdImagen.Disabled = false;
                            }

                            // Items 4 to 6 set panel sections 1 to 3 directly, both on and off, so
                            // the result does not depend on their earlier state.
                            if (lstWizardCheck.Items[4].Selected)
                            {
                                rpbPanelBarOne.Items[1].Enabled = true;
                            }
                            else
                            {
                                rpbPanelBarOne.Items[1].Enabled = false;
                            }

                            if (lstWizardCheck.Items[5].Selected)
                            {
                                rpbPanelBarOne.Items[2].Enabled = true;
                            }
                            else
                            {
                                rpbPanelBarOne.Items[2].Enabled = false;
                            }

                            if (lstWizardCheck.Items[6].Selected)
                            {
                                rpbPanelBarOne.Items[3].Enabled = true;
                            }
                            else
                            {
                                rpbPanelBarOne.Items[3].Enabled = false;
                            }

                            rmpSurvey.SelectedIndex = 0;
                        }

                        break;
                    }
                case "cmdExit":
                    {
                        rmpSurvey.SelectedIndex = 0;
                        break;
                    }
            }

            // The three grids rebind after either command, which raises their NeedDataSource
            // handlers. Panel item 0 is re-enabled only after these calls, so while it is still
            // disabled those handlers cannot turn off a section the wizard just enabled.
            grdUser.Rebind();
            grdStationProfile.Rebind();
            grdDataAdditional.Rebind();

            // Restores the toolbar that cmdNewSurvey locked. Buttons 0 to 2 follow permissions
            // 232, 233 and 238, and button 3 is always enabled.
            rbtTool.Items[0].Enabled = Controller.HasPermition(232);
            rbtTool.Items[1].Enabled = Controller.HasPermition(233);
            rbtTool.Items[2].Enabled = Controller.HasPermition(238);
            rbtTool.Items[3].Enabled = true;

            rpbPanelBarOne.Items[0].Enabled = true;
        }

        #endregion

        #region Metodos rpbPanelBarOne

        /// <summary>
        /// Maps a panel item value to view 0 to 3. Any other value leaves the current view
        /// unchanged.
        /// </summary>
        protected void rpbPanelBarOne_ItemClick(object sender, Telerik.WebControls.RadPanelbarEventArgs e)
        {
            switch (e.Item.Value)
            {
                case "ConfigSurvey":
                    rmpSurvey.SelectedIndex = 0;
                    break;
                case "Users":
                    rmpSurvey.SelectedIndex = 1;
                    break;
                case "StationProfile":
                    rmpSurvey.SelectedIndex = 2;
                    break;
                case "DataAdditional":
                    rmpSurvey.SelectedIndex = 3;
                    break;
            }
        }

        #endregion

        #region Metodos  btMenuData

        /// <summary>
        /// Writes the editor values back into the grid row chosen by txtTab and txtData, then
        /// returns to that grid's view. The changes live only in the grid's controls and view state
        /// until cmdGenerateSurvey reads them through saveConfig. Int32.Parse needs both hidden
        /// fields to hold numbers, which ProcessRequest sets.
        /// </summary>
        protected void cmdSave_Click(object sender, EventArgs e)
        {
            switch (Int32.Parse(txtTab.Value))
            {
                // The user and station-profile cases write back no LookUp value, so that column
                // keeps the value it had.
                case 1:
                    //correspondiente a usuarios

                    CheckBox chkIncluir = (CheckBox)grdUser.Items[Int32.Parse(txtData.Value)]["Include"].Controls[0];
                    CheckBox chkVisibilidad = (CheckBox)grdUser.Items[Int32.Parse(txtData.Value)]["Visible"].Controls[0];
                    CheckBox chkObligatorio = (CheckBox)grdUser.Items[Int32.Parse(txtData.Value)]["Obligatory"].Controls[0];
                    CheckBox chkEditar = (CheckBox)grdUser.Items[Int32.Parse(txtData.Value)]["Edit"].Controls[0];

                    chkIncluir.Checked = chkInclude.Checked;
                    chkVisibilidad.Checked = chkVisible.Checked;
                    chkObligatorio.Checked = chkObligatory.Checked;
                    chkEditar.Checked = chkEdit.Checked;

                    // The Label and Description cell text is replaced directly. These are the
                    // cells saveConfig later reads, after removing "&nbsp;".
                    grdUser.Items[Int32.Parse(txtData.Value)]["Label"].Text = txtLabel.Text;
                    grdUser.Items[Int32.Parse(txtData.Value)]["Description"].Text = txtDescription.Text;

                    rmpSurvey.SelectedIndex = 1;

                    break;
                case 2:
                    //correspondiente al perfil

                    chkIncluir = (CheckBox)grdStationProfile.Items[Int32.Parse(txtData.Value)]["Include"].Controls[0];
                    chkVisibilidad = (CheckBox)grdStationProfile.Items[Int32.Parse(txtData.Value)]["Visible"].Controls[0];
                    chkObligatorio = (CheckBox)grdStationProfile.Items[Int32.Parse(txtData.Value)]["Obligatory"].Controls[0];
                    chkEditar = (CheckBox)grdStationProfile.Items[Int32.Parse(txtData.Value)]["Edit"].Controls[0];

                    chkIncluir.Checked = chkInclude.Checked;
                    chkVisibilidad.Checked = chkVisible.Checked;
                    chkObligatorio.Checked = chkObligatory.Checked;
                    chkEditar.Checked = chkEdit.Checked;

                    grdStationProfile.Items[Int32.Parse(txtData.Value)]["Label"].Text = txtLabel.Text;
                    grdStationProfile.Items[Int32.Parse(txtData.Value)]["Description"].Text = txtDescription.Text;

                    rmpSurvey.SelectedIndex = 2;

                    break;
                case 3:
                    //correspondiente a los datos adicionales

                    chkIncluir = (CheckBox)grdDataAdditional.Items[Int32.Parse(txtData.Value)]["Include"].Controls[0];
                    CheckBox chkLocal = (CheckBox)grdDataAdditional.Items[Int32.Parse(txtData.Value)]["LookUp"].Controls[0];
                    chkVisibilidad = (CheckBox)grdDataAdditional.Items[Int32.Parse(txtData.Value)]["Visible"].Controls[0];
                    chkObligatorio = (CheckBox)grdDataAdditional.Items[Int32.Parse(txtData.Value)]["Obligatory"].Controls[0];
                    chkEditar = (CheckBox)grdDataAdditional.Items[Int32.Parse(txtData.Value)]["Edit"].Controls[0];

                    chkIncluir.Checked = chkInclude.Checked;
                    chkLocal.Checked = chkLookUp.Checked;
                    chkVisibilidad.Checked = chkVisible.Checked;
                    chkObligatorio.Checked = chkObligatory.Checked;
                    chkEditar.Checked = chkEdit.Checked;

                    grdDataAdditional.Items[Int32.Parse(txtData.Value)]["Label"].Text = txtLabel.Text;
                    grdDataAdditional.Items[Int32.Parse(txtData.Value)]["Description"].Text = txtDescription.Text;

                    rmpSurvey.SelectedIndex = 3;

                    break;
            }

            // The editor is reset after saving: LookUp is disabled again, and the include,
            // visible, obligatory and edit boxes and the label and description are cleared.
            // txtName is not cleared.
            chkLookUp.Enabled = false;

            chkInclude.Checked = false;
            chkVisible.Checked = false;
            chkObligatory.Checked = false;
            chkEdit.Checked = false;
            txtLabel.Text = "";
            txtDescription.Text = "";
        }

        /// <summary>
        /// Returns to the grid the editor was opened from without changing the row, then resets the
        /// editor the same way cmdSave_Click does.
        /// </summary>
        protected void cmdCancel_Click(object sender, EventArgs e)
        {
            switch (Int32.Parse(txtTab.Value))
            {
                case 1:
                    rmpSurvey.SelectedIndex = 1;
                    break;
                case 2:
                    rmpSurvey.SelectedIndex = 2;
                    break;
                case 3:
                    rmpSurvey.SelectedIndex = 3;
                    break;
            }

            chkLookUp.Enabled = false;

            chkInclude.Checked = false;
            chkVisible.Checked = false;
            chkObligatory.Checked = false;
            chkEdit.Checked = false;
            txtLabel.Text = "";
            txtDescription.Text = "";
        }

        #endregion

        #region Metodos Util

        /// <summary>
        /// Records an event-log entry for the given action ID, with start and end both set to the
        /// current time.
        /// </summary>
        private void logApp(int action)
        {
            App_Code.Controller.ReviewAction(new Renlaza.Common.Entities.EventLogInfo() { ActionID = action, FechaInicio = System.DateTime.Now, FechaFin = System.DateTime.Now });
        }

        /// <summary>
        /// DataItem is non-null only while the grid is data-binding, so this runs when rows are
        /// bound, not when they are rebuilt from view state. It fills the Data display value by
        /// looking up the row's DataInternal key in the global resources. ProcessRequest later
        /// reads that value from the Data cell.
        /// </summary>
        protected void grdUser_ItemCreated(object sender, GridItemEventArgs e)
        {
            if (e.Item.DataItem != null && e.Item is GridDataItem)
            {
                infoSurveyDetailConfig = (InfoSurveyDetailConfig)e.Item.DataItem;
                infoSurveyDetailConfig.Data = resourceRead(infoSurveyDetailConfig.DataInternal);
            }
        }

        protected void grdStationProfile_ItemCreated(object sender, GridItemEventArgs e)
        {
            if (e.Item.DataItem != null && e.Item is GridDataItem)
            {
                infoSurveyDetailConfig = (InfoSurveyDetailConfig)e.Item.DataItem;
                infoSurveyDetailConfig.Data = resourceRead(infoSurveyDetailConfig.DataInternal);
            }
        }

        protected void grdDataAdditional_ItemCreated(object sender, GridItemEventArgs e)
        {
            if (e.Item.DataItem != null && e.Item is GridDataItem)
            {
                infoSurveyDetailConfig = (InfoSurveyDetailConfig)e.Item.DataItem;
                infoSurveyDetailConfig.Data = resourceRead(infoSurveyDetailConfig.DataInternal);
            }
        }

        /// <summary>
        /// Compares the extension with each pattern listed by the installed image decoders. For a
        /// pattern list such as "*.JPG;*.JPEG", each entry is trimmed and loses its leading '*' and
        /// '.', so "*.JPG" becomes "JPG". The comparison ignores case, so "jpg" matches.
        /// </summary>
        private static bool IsImageExtension(string extension)
        {
            foreach (System.Drawing.Imaging.ImageCodecInfo codec in System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders())
            {
                foreach (string pattern in codec.FilenameExtension.Split(';'))
                {
                    if (String.Equals(pattern.Trim().TrimStart('*', '.'), extension, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the key from the global resource class named Resource and casts the result to
        /// String.
        /// </summary>
        private String resourceRead(String value)
        {
            return (String)HttpContext.GetGlobalResourceObject("Resource", value);
        }

        /// <summary>
        /// Disables toolbar buttons whose permission is missing: 232 for new, 233 for generate, 238
        /// for lookup setup, and 234 for the first button of rbtToolOne. A user without the
        /// OpenMobileSurvey permission is redirected to Default.aspx, which ends the response.
        /// </summary>
        private void Permissions()
        {
            if (!Controller.HasPermition(232))
            {
                rbtTool.Items[0].Enabled = false;
            }

            if (!Controller.HasPermition(233))
            {
                rbtTool.Items[1].Enabled = false;
            }

            if (!Controller.HasPermition(238))
            {
                rbtTool.Items[2].Enabled = false;
            }

            if (!Controller.HasPermition(234))
            {
                rbtToolOne.Items[0].Enabled = false;
            }

            if (!Controller.HasPermition((int)HistoryTypeEnum.OpenMobileSurvey))
            {
                Response.Redirect("Default.aspx");
            }
        }

        /// <summary>
        /// Metodo que permite convertir una imagen guada en la aplicacion a bit 64 para el nuevo sistema
        /// </summary>
        /// <param name="nameFile">Nombre del Archivo</param>
        /// <returns>String con del bit equivalente a la imagen</returns>
        public string EncodePhoto(string nameFile)
        {
            // Reads the whole file into a buffer sized from the stream length and returns it as a
            // Base64 string. A failure while reading or converting returns null, and the stream is
            // closed in every case. An error opening the file happens before the try block, so it
            // reaches the caller.
            string strEncofes64 = "";

            System.IO.FileStream objFileStreamImagen = new System.IO.FileStream(nameFile, System.IO.FileMode.Open);
            System.IO.BinaryReader objImagen = new System.IO.BinaryReader(objFileStreamImagen);
            Byte[] byteArchivo = new Byte[(int)objFileStreamImagen.Length];

            try
            {
                objImagen.Read(byteArchivo, 0, byteArchivo.Length);
                strEncofes64 = System.Convert.ToBase64String(byteArchivo);

                return strEncofes64;
            }
            catch
            {
                return null;
            }
            finally
            {
                objFileStreamImagen.Close();
                objFileStreamImagen = null;
                objImagen = null;
                byteArchivo = null;
            }
        }


        protected void ajxManager_AjaxRequest(object sender, AjaxRequestEventArgs e)
        {
            // A client AJAX call passes the chosen file name marked with "|file|". For
            // "|file|logo.png" the box receives "logo.png". Arguments without the marker are
            // ignored.
            if (e.Argument.Contains("|file|"))
            {
                txtImagen.Text = e.Argument.Replace("|file|", "");
                txtImageSave.Text = "" ;
            }
        }

        /// <summary>
        /// Each label link moves to its section only while the matching panel item is enabled, so
        /// disabled sections stay unreachable from the labels too.
        /// </summary>
        protected void lblConfigSurvey_Click(object sender, EventArgs e)
        {
            if (rpbPanelBarOne.Items[0].Enabled)
            {
                rmpSurvey.SelectedIndex = 0;
            }
        }

        protected void lblUsers_Click(object sender, EventArgs e)
        {
            if (rpbPanelBarOne.Items[1].Enabled)
            {
                rmpSurvey.SelectedIndex = 1;
            }
        }

        protected void lblStationProfile_Click(object sender, EventArgs e)
        {
            if (rpbPanelBarOne.Items[2].Enabled)
            {
                rmpSurvey.SelectedIndex = 2;
            }
        }

        protected void lblDataAdditional_Click(object sender, EventArgs e)
        {
            if (rpbPanelBarOne.Items[3].Enabled)
            {
                rmpSurvey.SelectedIndex = 3;
            }
        }

        #endregion

        #endregion
    }
}
