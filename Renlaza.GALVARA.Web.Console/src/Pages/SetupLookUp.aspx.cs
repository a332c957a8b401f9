/*
 * Maintains lookup tables: a combo lists the editable tables, a grid shows the rows of the chosen
 * table, and a form with name, description-or-code and two color fields edits one row.
 * NeedDataSource picks the data source from the combo value: STATUS_USER and DETAILSSTATUS go
 * through Survey, and every other table goes through Catalogs. Toolbar clicks and client AJAX
 * requests insert, update, delete or load a row, then rebind the grid and call CleanText, which
 * resets the form and, when asked, selects the first row and copies it into the form through
 * GetFirstRegistry. Station status colors are held as hex in the form and as "r.g.b" strings and
 * byte-swapped integers in the entities, and ItemCreated and GridColor paint them onto grid cells.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Resources;
using Telerik.WebControls;
using Renlaza.Common;
using Renlaza.Common.Entities;
using System.Data.SqlClient;
using Renlaza.GALVARA.Common.Entities;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Drawing;
using Renlaza.GALVARA.Business.Facade;
using System.Globalization;

namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class SetupLookUp : Page
    {
        /// <summary>
        /// Facade and entity holders shared by the handlers. Each handler creates fresh instances
        /// before using them, and as page fields they last for one request only, so nothing carries
        /// over between postbacks.
        /// </summary>
        private Survey survey;
        private Catalogs catalogs;
        private CatalogInfo catalogInfo;
        private InfoUserStatus infoUserStatus;
        private InfoStationStatus infoStationStatus;
        /// <summary>
        /// Keep the last list handed to the grid as its data source; the shown code only assigns
        /// them.
        /// </summary>
        private List<CatalogInfo> listCatalogInfo;
        private List<InfoUserStatus> listUserStatus;
        private List<InfoStationStatus> listStationStatus;

        #region "Eventos desde el programa"

        /// <summary>
        /// Carga la catalogos con los que se va a trabajar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs once per page visit. On postbacks the combo items and the selection come back
            // from view state, so adding them again would duplicate every entry.
            if (!IsPostBack)
            {
                // The first argument is the item value that every switch on cboTable.SelectedValue
                // tests; the second is the text the user sees.
                getComboBox("DEPARTMENT", "DEPARTAMENTO");
                getComboBox("NUMBERDEP", "NÚMERO DEPARTAMENTO");
                getComboBox("LEVEL_PERMITS", "NIVEL");
                getComboBox("COUNTRY", "PAIS");
                getComboBox("CITY", "CIUDAD");
                getComboBox("SITE", "SEDE");
                getComboBox("BUILDING", "EDIFICIO");
                getComboBox("FLOOR", "PISO");
                getComboBox("COMPANY", "SUCURSAL");
                getComboBox("DETAILSSTATUS", "ESTADOS DE LA ESTACIÓN");
                getComboBox("CHARGES", "CARGOS");
                getComboBox("REGISTRY_TYPE", "TIPO DE REGISTRO");
                getComboBox("STATUS_USER", "ESTADOS DEL USUARIO");
                getComboBox("IDENTIFICATIONTYPE", "TIPO DE IDENTIFICACIÓN");
                getComboBox("BRAND", "MARCAS");
                getComboBox("CONTRACTTYPE", "TIPO CONTRATO");
                getComboBox("MEASURE_UNIT", "UNIDADES DE MEDIDA");
                getComboBox("COST_CENTER", "CENTRO DE COSTO");
                getComboBox("CI_PROFILE", "PERFIL");
                getComboBox("RELATION_TYPE", "TIPOS DE RELACIÓN");
                getComboBox("CONTRACTSTATUS", "ESTADOS DE CONTRATOS");
                getComboBox("MODEL", "MODELOS");

                // Queues a client script call with argument 0, the same call that
                // cboTable_SelectedIndexChanged makes for tables with no layout of their own.
                this.ajxManager.ResponseScripts.Add("unLoadSpan(0);");
                // Matches the table that grdLookUp_NeedDataSource loads on a first request, so the
                // combo and the grid agree before any postback.
                cboTable.SelectedValue = "DEPARTMENT";
                // La primera fila se muestra con la tabla ya enlazada (en ItemCreated aún no tiene sus datos)
                PreRenderComplete += delegate { CleanText(1); };

                // Titles come from the global resource file and follow the current UI culture.
                lblTitulo.Text = Resources.Resource.LookUpField;
                lblSubTitulo.Text = Resources.Resource.LookUpFieldSettings;
            }
        }

        /// <summary>
        /// Evento para consulta de informacion en tabla
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void grdLookUp_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // Both facades are created here because this event can fire before any other handler
            // has set them during the request.
            survey = new Survey();
            catalogs = new Catalogs();

            // On the first request the combo selection set in Page_Load is not used; DEPARTMENT is
            // loaded directly and matches it.
            if (!IsPostBack)
            {
                listCatalogInfo = catalogs.List("DEPARTMENT");

                grdLookUp.DataSource = listCatalogInfo;
            }
            else
            {
                // The data source type depends on the table. grdLookUp_ItemCreated casts rows to
                // InfoStationStatus only for DETAILSSTATUS, so that case must keep binding a list
                // of that type.
                switch (cboTable.SelectedValue)
                {
                    case "STATUS_USER":
                        listUserStatus = survey.ListUserStatus();
                        grdLookUp.DataSource = listUserStatus;
                        break;
                    case "DETAILSSTATUS":
                        listStationStatus = survey.ListStationStatus();
                        grdLookUp.DataSource = listStationStatus;
                        break;
                    default:
                        listCatalogInfo = catalogs.List(cboTable.SelectedValue);
                        grdLookUp.DataSource = listCatalogInfo;
                        break;
                }
            }
        }

        /// <summary>
        /// Evento de extracción de información por combo
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        protected void cboTable_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            // Rebinding first makes NeedDataSource run with the new combo value before the columns
            // are reshaped and before CleanText(1) reads the first row.
            grdLookUp.Rebind();
            this.ajxManager.ResponseScripts.Add("unLoadSpan(0);");
            // Default layout, kept for any table without its own case below: only column 2
            // visible, and the second field labelled Description. The chained assignment on the
            // next line sets the column header and the label together.
            grdLookUp.Columns[2].Visible = true;
            grdLookUp.Columns[3].Visible = false;
            grdLookUp.Columns[4].Visible = false;
            grdLookUp.Columns[5].Visible = false;
            grdLookUp.Columns[6].Visible = false;
            grdLookUp.Columns[9].Visible = false;
            grdLookUp.Columns[4].HeaderText = lblDescriptionOrCode.Text = Resources.Resource.Description;

            switch (cboTable.SelectedValue)
            {
                // Station statuses hide column 2 and show columns 4, 5 and 6, the name and the two
                // color cells. Column 4 is retitled Name here, while the label keeps the default
                // text.
                case "DETAILSSTATUS":
                    this.ajxManager.ResponseScripts.Add("unLoadSpan(2);");
                    grdLookUp.Columns[2].Visible = false;
                    grdLookUp.Columns[3].Visible = false;
                    grdLookUp.Columns[4].Visible = true;
                    grdLookUp.Columns[5].Visible = true;
                    grdLookUp.Columns[6].Visible = true;
                    grdLookUp.Columns[9].Visible = false;
                    grdLookUp.Columns[4].HeaderText = Resources.Resource.Name;
                    break;
                // Cost centers show column 9, the only case that does, and the second field edits
                // the row's Value, so its label becomes Code.
                case "COST_CENTER":
                    grdLookUp.Columns[2].Visible = true;
                    grdLookUp.Columns[3].Visible = false;
                    grdLookUp.Columns[4].Visible = false;
                    grdLookUp.Columns[5].Visible = false;
                    grdLookUp.Columns[6].Visible = false;
                    grdLookUp.Columns[9].Visible = true;
                    lblDescriptionOrCode.Text = Resources.Resource.Code;
                    break;
                // User statuses use columns 3 and 4 instead of column 2, and the client call gets
                // argument 1, the same as CI_PROFILE.
                case "STATUS_USER":
                    this.ajxManager.ResponseScripts.Add("unLoadSpan(1);");
                    grdLookUp.Columns[2].Visible = false;
                    grdLookUp.Columns[3].Visible = true;
                    grdLookUp.Columns[4].Visible = true;
                    grdLookUp.Columns[5].Visible = false;
                    grdLookUp.Columns[6].Visible = false;
                    grdLookUp.Columns[9].Visible = false;
                    lblDescriptionOrCode.Text = Resources.Resource.Description;
                    break;
                case "CI_PROFILE":
                    this.ajxManager.ResponseScripts.Add("unLoadSpan(1);");
                    grdLookUp.Columns[2].Visible = true;
                    grdLookUp.Columns[3].Visible = false;
                    grdLookUp.Columns[4].Visible = true;
                    grdLookUp.Columns[5].Visible = false;
                    grdLookUp.Columns[6].Visible = false;
                    grdLookUp.Columns[9].Visible = false;
                    lblDescriptionOrCode.Text = Resources.Resource.Description;
                    break;
            }
            // Passing 1 makes CleanText select the first row of the freshly bound table and load
            // it into the form.
            CleanText(1);
        }

        /// <summary>
        /// Evento para toolbar de operaciones en tablas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void rbtToolOne_OnClick(Object sender, RadToolbarClickEventArgs e)
        {
            // Stays 0 unless a save runs, so every other click only clears the form without
            // selecting a row.
            int first = 0;

            switch (e.Button.CommandName)
            {
                case "cmdApply":
                    // A blank or whitespace-only name stops the save. The alert is built by string
                    // concatenation, so the resource text ends up inside a JavaScript string
                    // literal.
                    if (txtName.Text.Trim() == "")
                    {
                        this.ajxManager.ResponseScripts.Add("radalert('<br /><br />" + Resources.Resource.ShouldTypingName + "', 330, 210, 'Renlaza Survey Wizard');");
                        txtName.Focus();
                        // This path does not rebind the grid, and grdLookUp_ItemCreated paints
                        // colors only on rows created with a data item, so GridColor repaints the
                        // color cells from their text.
                        if (cboTable.SelectedValue == "DETAILSSTATUS")
                            GridColor();

                        break;
                    }                    
                    else
                    {
                        first = 1;

                        survey = new Survey();
                        catalogs = new Catalogs();
                        catalogInfo = new CatalogInfo();
                        infoUserStatus = new InfoUserStatus();
                        infoStationStatus = new InfoStationStatus();

                        // An empty hidden Id means the form holds a new row and is inserted.
                        // Otherwise the selected grid row is updated, and its Id is read from the
                        // grid's data keys rather than from txtId.
                        if (txtId.Value == "")
                        {
                            #region "Insertar registro"
                            // Any failure in an insert becomes a generic alert. The grid is still
                            // rebound and the form reset afterwards.
                            try
                            {
                                switch (cboTable.SelectedValue)
                                {
                                    case "STATUS_USER":
                                        // For user statuses the second field feeds Description.
                                        // Cost centers feed Value and other tables feed
                                        // Description, with the name always going to Additional
                                        // for catalogs.
                                        infoUserStatus.Name = txtName.Text;
                                        infoUserStatus.Description = txtDescriptionOrCode.Text;
                                        survey.InsertUserStatus(infoUserStatus);
                                        break;
                                    case "DETAILSSTATUS":
                                        Color colorOne = HexToColor(txtOne.Value);
                                        Color colorTwo = HexToColor(txtTwo.Value);
                                        infoStationStatus.Description = txtName.Text;
                                        // The hex pairs are reversed before decoding, so blue ends
                                        // up in the high byte. For txtOne "FF8000" the string
                                        // becomes "#0080FF", and HexToDec returns 33023. Values
                                        // shorter than six characters throw in Substring and are
                                        // caught below.
                                        infoStationStatus.ColorRegistro = int.Parse(HexToDec("#" + txtOne.Value.Substring(4, 2) +
                                            txtOne.Value.Substring(2, 2) + txtOne.Value.Substring(0, 2)).ToString());
                                        infoStationStatus.ColorFuente = int.Parse(HexToDec("#" + txtTwo.Value.Substring(4, 2) +
                                            txtTwo.Value.Substring(2, 2) + txtTwo.Value.Substring(0, 2)).ToString());
                                        // Stores the same color a second time as decimal "r.g.b",
                                        // for example "255.128.0". The grid and the form read this
                                        // form back.
                                        infoStationStatus.ColorRegistroRgb = colorOne.R + "." + colorOne.G + "." + colorOne.B;
                                        infoStationStatus.ColorFuenteRgb = colorTwo.R + "." + colorTwo.G + "." + colorTwo.B;
                                        survey.InsertStationStatus(infoStationStatus);
                                        break;
                                    case "COST_CENTER":
                                        catalogInfo.Additional = txtName.Text;
                                        catalogInfo.Value = txtDescriptionOrCode.Text;
                                        catalogs.Add(cboTable.SelectedValue, catalogInfo);
                                        break;                                                                      
                                    default:
                                        catalogInfo.Additional = txtName.Text;
                                        catalogInfo.Description = txtDescriptionOrCode.Text;
                                        catalogs.Add(cboTable.SelectedValue, catalogInfo);
                                        break;
                                }
                            }
                            catch
                            {
                                this.ajxManager.ResponseScripts.Add("radalert('<br /><br />" + (string)GetGlobalResourceObject("Resource", "UnknownError") + "', 330, 210, 'Renlaza Survey Wizard');");
                            }
                            #endregion
                        }
                        else
                        {
                            #region "Actualizar Registro"
                            // Each case reads SelectedIndexes[0], so an update needs a selected
                            // row. GetFirstRegistry and the refreshGrid request provide it.
                            switch (cboTable.SelectedValue)
                            {
                                case "STATUS_USER":
                                    infoUserStatus.Id = int.Parse(this.grdLookUp.MasterTableView.DataKeyValues[int.Parse(this.grdLookUp.SelectedIndexes[0])]["Id"].ToString());
                                    infoUserStatus.Name = txtName.Text;
                                    infoUserStatus.Description = txtDescriptionOrCode.Text;
                                    survey.UpdateUserStatus(infoUserStatus);
                                    break;
                                case "DETAILSSTATUS":
                                    Color colorOne = HexToColor(txtOne.Value);
                                    Color colorTwo = HexToColor(txtTwo.Value);
                                    infoStationStatus.Id = int.Parse(this.grdLookUp.MasterTableView.DataKeyValues[int.Parse(this.grdLookUp.SelectedIndexes[0])]["Id"].ToString());
                                    infoStationStatus.Description = txtName.Text;
                                    infoStationStatus.ColorRegistro = int.Parse(HexToDec("#" + txtOne.Value.Substring(4, 2) +
                                        txtOne.Value.Substring(2, 2) + txtOne.Value.Substring(0, 2)).ToString());
                                    infoStationStatus.ColorFuente = int.Parse(HexToDec("#" + txtTwo.Value.Substring(4, 2) +
                                        txtTwo.Value.Substring(2, 2) + txtTwo.Value.Substring(0, 2)).ToString());
                                    infoStationStatus.ColorRegistroRgb = colorOne.R + "." + colorOne.G + "." + colorOne.B;
                                    infoStationStatus.ColorFuenteRgb = colorTwo.R + "." + colorTwo.G + "." + colorTwo.B;
                                    survey.UpdateStationStatus(infoStationStatus);
                                    break;
                                case "COST_CENTER":
                                    catalogInfo.Id = int.Parse(this.grdLookUp.MasterTableView.DataKeyValues[int.Parse(this.grdLookUp.SelectedIndexes[0])]["Id"].ToString());
                                    catalogInfo.Additional = txtName.Text;
                                    catalogInfo.Value = txtDescriptionOrCode.Text;
                                    catalogs.Update(cboTable.SelectedValue, catalogInfo);
                                    break;                  
                                default:
                                    // The default catalog case keeps the row's existing Value,
                                    // read from the grid cell, because Catalogs.Update receives
                                    // the whole CatalogInfo, and the form does not edit Value for
                                    // these tables.
                                    catalogInfo.Id = int.Parse(this.grdLookUp.MasterTableView.DataKeyValues[int.Parse(this.grdLookUp.SelectedIndexes[0])]["Id"].ToString());
                                    catalogInfo.Additional = txtName.Text;
                                    catalogInfo.Description = txtDescriptionOrCode.Text;
                                    // Empty grid cells render as "&nbsp;", which is stripped so
                                    // that an empty value stays empty.
                                    catalogInfo.Value = this.grdLookUp.MasterTableView.Items[int.Parse(this.grdLookUp.SelectedIndexes[0])]["Value"].Text.Replace("&nbsp;", "");
                                    catalogs.Update(cboTable.SelectedValue, catalogInfo);
                                    break;
                            }
                            #endregion
                        }
                        
                        // Rebinding reloads the table after the insert or update, so the
                        // CleanText(1) call below selects and shows the first row of the new data.
                        this.grdLookUp.Rebind();              
                    }
                    break;
                case "cmdNew":
                    // Only recolors the grid; the CleanText(0) below empties the form and sets
                    // txtId to "", so the next Apply inserts.
                    if (cboTable.SelectedValue == "DETAILSSTATUS")
                        GridColor();
                    break;
            }
            // Runs after every toolbar command, including a failed validation, so the form is
            // cleared in every case and repopulated only after a save.
            CleanText(first);
        }

        /// <summary>
        /// Resets the form to a blank row with white swatches, then, when first is 1, selects and
        /// loads the grid's first row. Clearing txtId is what turns the next Apply into an insert.
        /// </summary>
        private void CleanText(int first)
        {
            txtId.Value = "";
            txtName.Text = "";
            txtDescriptionOrCode.Text = "";

            // The color fields hold hex without '#', while the CSS values below add it. Text color
            // and background are set to the same value, so the swatch shows only a color.
            txtOne.Value = "FFFFFF";
            txtTwo.Value = "FFFFFF";

            txtOne.Attributes.CssStyle["color"] = "#FFFFFF";
            txtTwo.Attributes.CssStyle["color"] = "#FFFFFF";
            txtOne.Attributes.CssStyle["background-color"] = "#FFFFFF";
            txtTwo.Attributes.CssStyle["background-color"] = "#FFFFFF";
            // Queues client calls that pair each hidden hex field with its visible color input
            // after the values change on the server.
            this.ajxManager.ResponseScripts.Add("chargeColorObject('txtOne', 'txtColorOne');");
            this.ajxManager.ResponseScripts.Add("chargeColorObject('txtTwo', 'txtColorTwo');");

            if (first == 1)
                GetFirstRegistry();
        }

        /// <summary>
        /// Evento que controla el ajax
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ajxManager_AjaxRequest(object sender, AjaxRequestEventArgs e)
        {            
            // The client posts "refreshGrid" to load the selected row into the form and "delete"
            // to remove it. Any other argument does nothing.
            if (e.Argument == "refreshGrid")
            {
                #region "Escoger Visualizar Registro"
                // Assumes a row is selected; unlike the delete branch there is no check on
                // SelectedIndexes.Count. Filling txtId makes the next Apply an update.
                txtId.Value = this.grdLookUp.MasterTableView.DataKeyValues[int.Parse(this.grdLookUp.SelectedIndexes[0])]["Id"].ToString();
                switch (cboTable.SelectedValue)
                {
                    case "STATUS_USER":
                        txtName.Text = this.grdLookUp.MasterTableView.Items[int.Parse(this.grdLookUp.SelectedIndexes[0])]["Name"].Text.Replace("&nbsp;", "");
                        txtDescriptionOrCode.Text = this.grdLookUp.MasterTableView.Items[int.Parse(this.grdLookUp.SelectedIndexes[0])]["Description"].Text.Replace("&nbsp;", "");
                        break;
                    case "DETAILSSTATUS":
                        Color color;
                        string[] valor, valorCadena;
                        string html = "";

                        txtName.Text = this.grdLookUp.MasterTableView.Items[int.Parse(this.grdLookUp.SelectedIndexes[0])]["Description"].Text.Replace("&nbsp;", "");
                        try
                        {
                            // Decodes the stored "r.g.b" text into hex. For "255.128.0",
                            // Color.Name gives "ffff8000", Substring(2, 6) drops the alpha pair,
                            // and the field gets "FF8000". Text that does not split into three
                            // parts leaves txtOne unchanged.
                            valor = this.grdLookUp.MasterTableView.Items[int.Parse(this.grdLookUp.SelectedIndexes[0])]["ColorRegistroRgb"].Text.Replace("&nbsp;", "").Split(new Char[] { '.' });
                            if (valor.Length == 3)
                            {
                                color = System.Drawing.Color.FromArgb(int.Parse(valor[0]), int.Parse(valor[1]), int.Parse(valor[2]));
                                Color rgb = GetRGBColor(color.R + "." + color.G + "." + color.B);
                                html = rgb.Name.Substring(2, 6);

                                txtOne.Value = html.Substring(0, 2).ToUpper() + html.Substring(2, 2).ToUpper() + html.Substring(4, 2).ToUpper();
                                txtOne.Attributes.CssStyle["color"] = "#" + html.Substring(0, 2).ToUpper() + html.Substring(2, 2).ToUpper() + html.Substring(4, 2).ToUpper();
                                txtOne.Attributes.CssStyle["background-color"] = "#" + html.Substring(0, 2).ToUpper() + html.Substring(2, 2).ToUpper() + html.Substring(4, 2).ToUpper();
                            }
                        }
                        catch
                        {
                            txtOne.Value = "FFFFFF";

                            txtOne.Attributes.CssStyle["color"] = "#FFFFFF";
                            txtOne.Attributes.CssStyle["background-color"] = "#FFFFFF";
                        }
                        this.ajxManager.ResponseScripts.Add("chargeColorObject('txtOne', 'txtColorOne');");
                        try
                        {
                            valorCadena = this.grdLookUp.MasterTableView.Items[int.Parse(this.grdLookUp.SelectedIndexes[0])]["ColorFuenteRgb"].Text.Replace("&nbsp;", "").Split(new Char[] { '.' });
                            if (valorCadena.Length == 3)
                            {
                                color = System.Drawing.Color.FromArgb(int.Parse(valorCadena[0]), int.Parse(valorCadena[1]), int.Parse(valorCadena[2]));
                                html = GetRGBColor(color.R + "." + color.G + "." + color.B).Name.Substring(2, 6);

                                txtTwo.Value = html.Substring(0, 2).ToUpper() + html.Substring(2, 2).ToUpper() + html.Substring(4, 2).ToUpper();
                                txtTwo.Attributes.CssStyle["color"] = "#" + html.Substring(0, 2).ToUpper() + html.Substring(2, 2).ToUpper() + html.Substring(4, 2).ToUpper();
                                txtTwo.Attributes.CssStyle["background-color"] = "#" + html.Substring(0, 2).ToUpper() + html.Substring(2, 2).ToUpper() + html.Substring(4, 2).ToUpper();
                            }
                        }
                        catch
                        {
                            txtTwo.Value = "FFFFFF";

                            txtTwo.Attributes.CssStyle["color"] = "#FFFFFF";
                            txtTwo.Attributes.CssStyle["background-color"] = "#FFFFFF";
                        }
                        this.ajxManager.ResponseScripts.Add("chargeColorObject('txtTwo', 'txtColorTwo');");
                        // The request reshapes only the form, so the grid cell colors are
                        // repainted from their text.
                        GridColor();
                        break;
                    // Cost centers map Additional to the name and Value to the second field, the
                    // same mapping used when saving them.
                    case "COST_CENTER":
                        txtName.Text = this.grdLookUp.MasterTableView.Items[int.Parse(this.grdLookUp.SelectedIndexes[0])]["Additional"].Text.Replace("&nbsp;", "");
                        txtDescriptionOrCode.Text = this.grdLookUp.MasterTableView.Items[int.Parse(this.grdLookUp.SelectedIndexes[0])]["Value"].Text.Replace("&nbsp;", "");
                        break;                    
                    default:
                        txtName.Text = this.grdLookUp.MasterTableView.Items[int.Parse(this.grdLookUp.SelectedIndexes[0])]["Additional"].Text.Replace("&nbsp;", "");
                        txtDescriptionOrCode.Text = this.grdLookUp.MasterTableView.Items[int.Parse(this.grdLookUp.SelectedIndexes[0])]["Description"].Text.Replace("&nbsp;", "");
                        break;
                }
                #endregion
            }
            else if (e.Argument == "delete")
            {
                // Deleting with no selection only shows an alert and returns before any facade is
                // created.
                if (grdLookUp.SelectedIndexes.Count == 0)
                {
                    this.ajxManager.ResponseScripts.Add("radalert('<br /><br />" + Resources.Resource.ChooseDeleteRecord + "', 330, 210, 'Renlaza Survey Wizard');");
                    return;
                }
                survey = new Survey();
                catalogs = new Catalogs();
                catalogInfo = new CatalogInfo();
                infoUserStatus = new InfoUserStatus();
                infoStationStatus = new InfoStationStatus();

                switch (cboTable.SelectedValue)
                {                    
                    case "STATUS_USER":
                        infoUserStatus.Id = int.Parse(this.grdLookUp.MasterTableView.DataKeyValues[int.Parse(this.grdLookUp.SelectedIndexes[0])]["Id"].ToString());
                        survey.DeleteUserStatus(infoUserStatus);
                        break;
                    case "DETAILSSTATUS":
                        infoStationStatus.Id = int.Parse(this.grdLookUp.MasterTableView.DataKeyValues[int.Parse(this.grdLookUp.SelectedIndexes[0])]["Id"].ToString());
                        survey.DeleteStationStatus(infoStationStatus);
                        break;                    
                    // Catalog rows, cost centers included, are deleted by the value of the row's
                    // Value cell, not by Id; only the two Survey tables delete by Id.
                    default:
                        catalogInfo.Id = int.Parse(this.grdLookUp.MasterTableView.DataKeyValues[int.Parse(this.grdLookUp.SelectedIndexes[0])]["Id"].ToString());
                        catalogInfo.Value = this.grdLookUp.MasterTableView.Items[int.Parse(this.grdLookUp.SelectedIndexes[0])]["Value"].Text.Replace("&nbsp;", "");
                        catalogs.Delete(cboTable.SelectedValue, catalogInfo.Value);
                        break;
                }
                grdLookUp.Rebind();
                // After the deletion the first remaining row is selected and loaded, or the form
                // stays blank if the table is now empty.
                CleanText(1);
            }
        }
        #endregion

        #region "Funciones desde el programa"

        /// <summary>
        /// Metodo para carga del combo de tablas del modelo relacional para atacar en consulta, modificacion, e insercion.
        /// </summary>
        private void getComboBox(string value, string text)
        {
            // The RadComboBoxItem constructor takes the display text first and the value second,
            // so the arguments are swapped relative to this method's order.
            cboTable.Items.Add(new RadComboBoxItem(text, value));
        }

        /// <summary>
        /// Función para cargar el combo con color
        /// </summary>
        private void ChargeColor(DropDownList combo)
        {
            // Restores the previous selection by position after the list is rebuilt. Index 0, the
            // blank entry, counts as no selection.
            int sel = -1;
            if (combo.SelectedIndex > 0)
            {
                sel = combo.SelectedIndex;
            }

            combo.Items.Clear();
            // A blank first entry with value "0" stands for no color.
            ListItem seldOne = new ListItem("", "0");
            combo.Items.Add(seldOne);

            string knownColor;
            Color color;
            string html;

            // Adds one item per named color that is not a system color, with the color name as
            // text, its hex such as "FF8000" as value, and the color itself as the item
            // background.
            foreach (int value in Enum.GetValues(typeof(KnownColor)))
            {
                knownColor = Enum.GetName(typeof(KnownColor), value);
                color = Color.FromName(knownColor);
                if (color.IsSystemColor == false)
                {
                    html = GetRGBColor(color.R + "." + color.G + "." + color.B).Name.Substring(2, 6);

                    seldOne = new ListItem(color.Name, html);
                    seldOne.Attributes.CssStyle.Add(HtmlTextWriterStyle.BackgroundColor, color.Name);
                    combo.Items.Add(seldOne);
                }
            }
            if (sel > 0)
            {
                combo.SelectedIndex = sel;
            }
        }

        /// <summary>
        /// Parses "r.g.b" into an opaque color. Anything that does not split into exactly three
        /// parts returns Transparent, and non-numeric or out-of-range parts throw from Convert or
        /// FromArgb.
        /// </summary>
        public static Color GetRGBColor(string col)
        {
            Color colR = Color.Transparent;
            string[] colAux = col.Split(new Char[] { '.' });

            if (colAux.Length == 3)
            {
                colR = Color.FromArgb(Convert.ToInt32(colAux[0]), Convert.ToInt32(colAux[1]), Convert.ToInt32(colAux[2]));
            }
            return colR;
        }

        /// <summary>
        /// Accepts "RRGGBB" or the short "RGB" form, with or without '#'. "#abc" expands to aa, bb,
        /// cc (170, 187, 204); any other length yields black (0, 0, 0).
        /// </summary>
        public static Color HexToColor(string hexColor)
        {
            if (hexColor.IndexOf('#') != -1)
                hexColor = hexColor.Replace("#", "");

            int r = 0;
            int g = 0;
            int b = 0;

            if (hexColor.Length == 6)
            {
                r = int.Parse(hexColor.Substring(0, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                g = int.Parse(hexColor.Substring(2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                b = int.Parse(hexColor.Substring(4, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            else if (hexColor.Length == 3)
            {
                r = int.Parse(hexColor[0] + hexColor[0].ToString(), System.Globalization.NumberStyles.AllowHexSpecifier);
                g = int.Parse(hexColor[1] + hexColor[1].ToString(), System.Globalization.NumberStyles.AllowHexSpecifier);
                b = int.Parse(hexColor[2] + hexColor[2].ToString(), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Strips every '#' and reads the rest as base-16, so "#0080FF" returns 33023. Non-hex text
        /// makes Convert.ToInt64 throw.
        /// </summary>
        public static long HexToDec(string hexColor)
        {
            if (hexColor.IndexOf('#') != -1)
                hexColor = hexColor.Replace("#", "");

            return Convert.ToInt64(hexColor, 16);            
        }

        /// <summary>
        /// Evento para crear las filas de la tabla
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdLookUp_ItemCreated(object sender, GridItemEventArgs e)
        {
            // Rows rebuilt from view state without binding have no DataItem and are skipped, so
            // colors are painted only while binding.
            if (e.Item.DataItem != null)
            {
                int numberRows = 0;
                if ((e.Item is GridDataItem) && cboTable.SelectedValue == "DETAILSSTATUS")
                {
                    // The cast relies on NeedDataSource binding a list of InfoStationStatus
                    // whenever DETAILSSTATUS is selected.
                    infoStationStatus = (InfoStationStatus)e.Item.DataItem;
                    if (infoStationStatus.ColorRegistroRgb != null)
                    {
                        try
                        {
                            // Cell 7 is painted with the row color and cell 8 below with the font
                            // color. Text and background get the same color, so the cells show a
                            // plain swatch; numberRows is 0, so the offset adds nothing.
                            string[] valor = infoStationStatus.ColorRegistroRgb.Split(new Char[] { '.' });
                            if (valor.Length == 3)
                            {
                                Color color = System.Drawing.Color.FromArgb(int.Parse(valor[0]),
                                int.Parse(valor[1]), int.Parse(valor[2]));
                                Color rgb = GetRGBColor(color.R + "." + color.G + "." + color.B);

                                string html = rgb.Name.Substring(2, 6);
                                (e.Item as GridDataItem).Cells[numberRows + 7].BackColor = System.Drawing.Color.FromName("#" + html.Substring(0, 2) + html.Substring(2, 2) + html.Substring(4, 2));
                                (e.Item as GridDataItem).Cells[numberRows + 7].ForeColor = System.Drawing.Color.FromName("#" + html.Substring(0, 2) + html.Substring(2, 2) + html.Substring(4, 2));
                            }
                        }
                        catch
                        {
                            (e.Item as GridDataItem).Cells[numberRows + 7].BackColor = System.Drawing.Color.FromName("#FFFFFF");
                        }
                    }
                    if (infoStationStatus.ColorFuenteRgb != null)
                    {
                        try
                        {
                            string[] valor = infoStationStatus.ColorFuenteRgb.Split(new Char[] { '.' });
                            if (valor.Length == 3)
                            {
                                Color color = System.Drawing.Color.FromArgb(int.Parse(valor[0]),
                                int.Parse(valor[1]), int.Parse(valor[2]));
                                string html = GetRGBColor(color.R + "." + color.G + "." + color.B).Name.Substring(2, 6);
                                (e.Item as GridDataItem).Cells[numberRows + 8].BackColor = System.Drawing.Color.FromName("#" + html.Substring(0, 2) + html.Substring(2, 2) + html.Substring(4, 2));
                                (e.Item as GridDataItem).Cells[numberRows + 8].ForeColor = System.Drawing.Color.FromName("#" + html.Substring(0, 2) + html.Substring(2, 2) + html.Substring(4, 2));
                            }
                        }
                        catch
                        {
                            (e.Item as GridDataItem).Cells[numberRows + 8].BackColor = System.Drawing.Color.FromName("#FFFFFF");
                        }
                    }
                }
                // On the first request this resets the form for each bound row. The
                // PreRenderComplete handler added in Page_Load runs it once more after binding has
                // finished.
                if (IsPostBack == false)
                {
                    CleanText(1);
                }
            }
        }

        /// <summary>
        /// Repaints cells 7 and 8 of every row from the "r.g.b" text in cells 9 and 10, for
        /// postbacks that keep the grid without rebinding it. Empty cells render as "&amp;nbsp;",
        /// split into one part and keep their colors.
        /// </summary>
        private void GridColor()
        {
            int numberRows = 0;
            Color color;
            string html = "";

            for (int i = 0; i < grdLookUp.Items.Count; i++)
            {
                // These int.Parse calls are not wrapped in try blocks, unlike the form loaders, so
                // an exception stops the loop.
                string[] valor = grdLookUp.Items[i].Cells[9].Text.Split(new Char[] { '.' });
                if (valor.Length == 3)
                {
                    color = System.Drawing.Color.FromArgb(int.Parse(valor[0]),
                    int.Parse(valor[1]), int.Parse(valor[2]));
                    Color rgb = GetRGBColor(color.R + "." + color.G + "." + color.B);
                    html = rgb.Name.Substring(2, 6);
                    grdLookUp.Items[i].Cells[numberRows + 7].BackColor =
                        System.Drawing.Color.FromName("#" + html.Substring(0, 2) + html.Substring(2, 2) + html.Substring(4, 2));
                    grdLookUp.Items[i].Cells[numberRows + 7].ForeColor =
                        System.Drawing.Color.FromName("#" + html.Substring(0, 2) + html.Substring(2, 2) + html.Substring(4, 2));
                }

                string[] valorCadena = grdLookUp.Items[i].Cells[10].Text.Split(new Char[] { '.' });
                if (valorCadena.Length == 3)
                {
                    color = System.Drawing.Color.FromArgb(int.Parse(valorCadena[0]),
                    int.Parse(valorCadena[1]), int.Parse(valorCadena[2]));
                    html = GetRGBColor(color.R + "." + color.G + "." + color.B).Name.Substring(2, 6);
                    grdLookUp.Items[i].Cells[numberRows + 8].BackColor =
                        System.Drawing.Color.FromName("#" + html.Substring(0, 2) + html.Substring(2, 2) + html.Substring(4, 2));
                    grdLookUp.Items[i].Cells[numberRows + 8].ForeColor =
                        System.Drawing.Color.FromName("#" + html.Substring(0, 2) + html.Substring(2, 2) + html.Substring(4, 2));
                }
            }
        }

        /// <summary>
        /// Selects the first grid row and copies it into the form, setting txtId so that the next
        /// Apply updates that row. On an empty grid the form keeps the blank values set by
        /// CleanText.
        /// </summary>
        private void GetFirstRegistry()
        {
            if (grdLookUp.Items.Count > 0)
            {
                Color color;
                string html = "";

                #region "Escoger Visualizar Registro"
                // Marking row 0 selected makes SelectedIndexes[0] point at it for later updates,
                // deletes and refreshGrid requests.
                grdLookUp.Items[0].Selected = true;
                txtId.Value = this.grdLookUp.MasterTableView.DataKeyValues[0]["Id"].ToString();
                // Additional is the default name source. The STATUS_USER and DETAILSSTATUS cases
                // overwrite it with Name or Description, while cost centers and other catalogs
                // keep it.
                txtName.Text = this.grdLookUp.MasterTableView.Items[0]["Additional"].Text.Replace("&nbsp;", "");
                switch (cboTable.SelectedValue)
                {
                    case "STATUS_USER":
                        txtName.Text = this.grdLookUp.MasterTableView.Items[0]["Name"].Text.Replace("&nbsp;", "");
                        txtDescriptionOrCode.Text = this.grdLookUp.MasterTableView.Items[0]["Description"].Text.Replace("&nbsp;", "");
                        break;
                    case "DETAILSSTATUS":
                        txtName.Text = this.grdLookUp.MasterTableView.Items[0]["Description"].Text.Replace("&nbsp;", "");
                        try
                        {
                            // Uses the same "r.g.b" to hex decoding as the refreshGrid request,
                            // including the white fallback, but always reads row 0.
                            string[] valor = this.grdLookUp.MasterTableView.Items[0]["ColorRegistroRgb"].Text.Replace("&nbsp;", "").Split(new Char[] { '.' });
                            if (valor.Length == 3)
                            {
                                color = System.Drawing.Color.FromArgb(int.Parse(valor[0]), int.Parse(valor[1]), int.Parse(valor[2]));
                                Color rgb = GetRGBColor(color.R + "." + color.G + "." + color.B);
                                html = rgb.Name.Substring(2, 6);

                                txtOne.Value = html.Substring(0, 2).ToUpper() + html.Substring(2, 2).ToUpper() + html.Substring(4, 2).ToUpper();
                                txtOne.Attributes.CssStyle["color"] = "#" + html.Substring(0, 2).ToUpper() + html.Substring(2, 2).ToUpper() + html.Substring(4, 2).ToUpper();
                                txtOne.Attributes.CssStyle["background-color"] = "#" + html.Substring(0, 2).ToUpper() + html.Substring(2, 2).ToUpper() + html.Substring(4, 2).ToUpper();
                            }
                        }
                        catch
                        {
                            txtOne.Value = "FFFFFF";

                            txtOne.Attributes.CssStyle["color"] = "#FFFFFF";
                            txtOne.Attributes.CssStyle["background-color"] = "#FFFFFF";
                        }
                        this.ajxManager.ResponseScripts.Add("chargeColorObject('txtOne', 'txtColorOne');");
                        try
                        {
                            string[] valorCadena = this.grdLookUp.MasterTableView.Items[0]["ColorFuenteRgb"].Text.Replace("&nbsp;", "").Split(new Char[] { '.' });
                            if (valorCadena.Length == 3)
                            {
                                color = System.Drawing.Color.FromArgb(int.Parse(valorCadena[0]), int.Parse(valorCadena[1]), int.Parse(valorCadena[2]));
                                html = GetRGBColor(color.R + "." + color.G + "." + color.B).Name.Substring(2, 6);

                                txtTwo.Value = html.Substring(0, 2).ToUpper() + html.Substring(2, 2).ToUpper() + html.Substring(4, 2).ToUpper();
                                txtTwo.Attributes.CssStyle["color"] = "#" + html.Substring(0, 2).ToUpper() + html.Substring(2, 2).ToUpper() + html.Substring(4, 2).ToUpper();
                                txtTwo.Attributes.CssStyle["background-color"] = "#" + html.Substring(0, 2).ToUpper() + html.Substring(2, 2).ToUpper() + html.Substring(4, 2).ToUpper();
                            }
                        }
                        catch
                        {
                            txtTwo.Value = "FFFFFF";

                            txtTwo.Attributes.CssStyle["color"] = "#FFFFFF";
                            txtTwo.Attributes.CssStyle["background-color"] = "#FFFFFF";
                        }
                        this.ajxManager.ResponseScripts.Add("chargeColorObject('txtTwo', 'txtColorTwo');");
                        break;
                    case "COST_CENTER":
                        // Cost centers show Value in the second field, matching how Apply saves
                        // them, while other catalogs show Description.
                        txtDescriptionOrCode.Text = this.grdLookUp.MasterTableView.Items[0]["Value"].Text.Replace("&nbsp;", "");
                        break;                    
                    default:
                        txtDescriptionOrCode.Text = this.grdLookUp.MasterTableView.Items[0]["Description"].Text.Replace("&nbsp;", "");
                        break;                    
                }
                #endregion
            }
        }

        #endregion
    }
}
