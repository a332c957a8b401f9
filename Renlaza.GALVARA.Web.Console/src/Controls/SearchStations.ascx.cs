/*
 * Implements a user control for searching stations: the user picks a field, an operator and a
 * value, builds a list of conditions shown in a grid, and runs a search whose results are bound to
 * a second grid. The condition list and the query-string filter live in ViewState so they survive
 * postbacks. Page_Load seeds them once, FillCtrls fills the field and operator lists, and
 * FillCmbParametros switches between the free-text box and a catalog dropdown and fixes the
 * operator for the chosen field. The toolbar dispatches to AddUpdate, DelUpdate and Search. Search
 * merges the saved conditions, any query-string filter and the current unsaved input into one
 * query, picks a station lookup according to the tree checkbox, then drops the unsaved condition
 * again. Selected results can be handed on through session state, or opened in a browser window
 * from the menu.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.EnterpriseServices;
using Telerik.WebControls;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Web.Console.App_Code;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    public partial class SearchStations : System.Web.UI.UserControl
    {

        #region Propiedades

        /// <summary>
        /// Conditions the user has added, kept in ViewState under "conditionsDs" so the list
        /// survives postbacks. It is null until Page_Load sets it on the first request, and
        /// SearchCondition must be serializable for ViewState to store it.
        /// </summary>
        List<SearchCondition> dataSourceCond
        {
            get { return (List<SearchCondition>)ViewState["conditionsDs"]; }
            set { ViewState["conditionsDs"] = value; }
        }

        /// <summary>
        /// Extra conditions taken from the "filter" request parameter on the first request. An
        /// empty string means none, and Search parses it only when it is non-empty.
        /// </summary>
        private string filter
        {
            get { return (string)ViewState["filter"]; }
            set { ViewState["filter"] = value; }
        }

        #endregion


        #region Events

        /// <summary>
        /// Evento PageLoad
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, because on postbacks the ViewState values and
            // dropdown contents come back from view state and refilling would add the list items
            // again.
            if (!IsPostBack)
            {
                if (Request.Params["filter"] != null)
                {
                    filter = Request.Params["filter"];
                    // Colons in the parameter become equals signs before storage, e.g. "a:1" is
                    // kept as "a=1", which is the text later handed to
                    // SearchCondition.CreateSearchConditions.
                    filter = filter.Replace(":", "=");
                }
                else
                {
                    filter = "";
                }
                // Starts with an empty list so later Add and Remove calls and the grid binding do
                // not meet null.
                dataSourceCond = new List<SearchCondition>();

                FillCtrls();
            }
        }

        /// <summary>
        /// Llenar controles de criterios y operadores
        /// </summary>
        private void FillCtrls()
        {
            // Field choices come from the profile's search mapping: each item shows its
            // PropertyName and submits its FieldName, and FillCmbParametros branches on those
            // FieldName values.
            StationProfile stationProfile = new StationProfile();
            TableMapping Criteria = stationProfile.GetSearchMapping();

            foreach (FieldMapping dataField in Criteria.Fields)
            {
                ListItem item = new ListItem(dataField.PropertyName, dataField.FieldName);
                cmboCriteria1.Items.Add(item);
            }

            // With no mapped fields the dropdown is disabled; otherwise the first field is
            // preselected so FillCmbParametros has a value to branch on.
            if (cmboCriteria1.Items.Count > 0)
            {
                cmboCriteria1.Enabled = true;
                cmboCriteria1.ClearSelection();
                cmboCriteria1.Items[0].Selected = true;
            }
            else
            {
                cmboCriteria1.Enabled = false;
            }
            //Llena los operadores aritmético-lógicos
            ListItem itemOp1 = new ListItem((string)HttpContext.GetGlobalResourceObject("Resource", "Have"), "LIKE");
            // The values LIKE, = and BETWEEN are what FillCmbParametros later selects with
            // FindByValue, so these items must exist before it runs.
            ListItem itemOp2 = new ListItem("=", "=");
            ListItem itemOp3 = new ListItem((string)HttpContext.GetGlobalResourceObject("Resource", "Entre"), "BETWEEN");//Entre
            cmboOperator.Items.Add(itemOp1);
            cmboOperator.Items.Add(itemOp2);
            cmboOperator.Items.Add(itemOp3);
            cmboOperator.ClearSelection();
            cmboOperator.Items[0].Selected = true;

            // Called last because it looks up the operator items above and sets the inputs for the
            // preselected field.
            FillCmbParametros();
        }

        #region Eventos Grid

        /// <summary>
        /// Enlazar el grid de condiciones con el datasource
        /// </summary>
        protected void grdCondition_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // The grid asks for data whenever Rebind is called, so every Add, Delete and Search
            // ends up here to reattach the ViewState list.
            FillGridCondition();
        }
        #endregion

        #region Eventos de la Barra de Comandos
        /// <summary>
        /// Accion de los botones Add, Delete, Search y Close de la barra de botones (se utiliza para el filtro).
        /// </summary>
        protected void RadToolbar1_OnClick(object sender, RadToolbarClickEventArgs e)
        {
            // Dispatches on the button's CommandName; "Close" is matched but does nothing in this
            // handler.
            switch (e.Button.CommandName)
            {
                case "Add":
                    //Si se selecciona el campo y no se ha digitado el criterio, se mostrara un mensaje indicando que esto es necesario.
                    if ((txtCriteria.Visible == true && txtCriteria.Text.Trim() == "") ||
                        (cmbCatalog.Visible == true && (cmbCatalog.Text == "" || cmbCatalog.Text == "-1")))
                    {
                        // Shown when the visible input is empty: blank text, or a catalog still on
                        // its placeholder, whose value is "-1" (ListControl.Text returns the
                        // selected value).
                        MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "SelectSearchCriteria"));//Debe elegir el criterio de busqueda
                    }
                    else
                    {
                        //se valida que los datos cumplan la regla de validacion establecida
                        if (!ValidateCriteria())
                            break;

                        // Reached only after the emptiness check and ValidateCriteria both pass.
                        AddUpdate();
                    }

                    break;
                case "Delete":
                    DelUpdate();

                    break;

                case "Search":
                    // Search can run with no typed value; it then uses only the saved and
                    // query-string conditions.
                    if (ValidateCriteria())
                    {
                        Search();
                    }
                    break;
                case "Close":
                    break;
            }

        }


        private bool ValidateCriteria()
        {
            bool bRes = true;

            if (cmboOperator.SelectedValue == "=" && txtCriteria.Visible == true)
            {
                try
                {
                    if (cmboCriteria1.SelectedValue == "IPMACADDRESS.IpAddress" && txtCriteria.Text.Trim() != "")
                        System.Net.IPAddress.Parse(txtCriteria.Text);

                }
                catch (Exception)
                {
                    bRes = false;
                }

                // The message is shown here, so callers only need to stop on false.
                if (!bRes)
                    MessageBox.Show("Ip Incorrecta");
            }

            return bRes;
        }

        /// <summary>
        /// Elimina de la lista de filtro una o mas filas
        /// </summary>
        private void DelUpdate()
        {
            // Treats grid selection indexes as list indexes, which relies on the grid rows being
            // bound in the same order as dataSourceCond. With no selection, nothing is removed and
            // a localized message is shown instead.
            if (grdCondition.SelectedItems.Count > 0)
            {
                // Removes from the highest index down so earlier removals do not shift later ones:
                // selecting rows 1 and 3 removes 3, then 1, whereas ascending order would remove 1
                // and then the old row 4.
                foreach (int index in grdCondition.SelectedItems.Select(item => item.ItemIndex).OrderByDescending(i => i).ToList())
                {
                    dataSourceCond.RemoveAt(index);
                }
                grdCondition.Rebind();
            }
            else
                MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "DeleteSelectCriteria"));//Debe seleccionar la condiciones que desea eliminar

        }

        /// <summary>
        /// Adiciona al grid de crterios la condicion introducida por el usuario
        /// </summary>
        private void AddUpdate()
        {
            // Builds one SearchCondition from the current operator, field and value and appends
            // it; any exception shows the generic search error instead.
            try
            {
                string value, criteria;
                string strValue = "";
                string strValueShow = "";

                value = cmboOperator.SelectedValue;
                string strSelection = cmboOperator.SelectedItem.Text;
                criteria = cmboCriteria1.SelectedValue;
                string strCriteria = cmboCriteria1.SelectedItem.Text;

                // Takes the value from whichever input FillCmbParametros left visible.
                if (txtCriteria.Visible)
                {
                    if (cmboOperator.SelectedValue == "=")
                    {
                        // For "=" the text is wrapped in single quotes with embedded quotes
                        // doubled, e.g. it's becomes 'it''s'. strValueShow keeps the plain text
                        // for display.
                        strValue = "'" + txtCriteria.Text.Trim().Replace("'", "''") + "'";
                        strValueShow = txtCriteria.Text.Trim();
                    }
                    else
                    {
                        // For other operators the trimmed text is stored as typed, unquoted.
                        strValue = txtCriteria.Text.Trim();
                        strValueShow = txtCriteria.Text.Trim();
                    }
                }
                else if (cmbCatalog.Visible)
                {
                    // Catalog values are item ids as strings; the shown text is the catalog item
                    // name.
                    strValue = cmbCatalog.SelectedValue;
                    strValueShow = cmbCatalog.SelectedItem.Text;
                }

                SearchCondition objCondition = new SearchCondition();
                // The full constructor is used only when a value was found; otherwise the
                // parameterless instance created above is the one appended.
                if (strValue != "")
                {
                    objCondition = new SearchCondition(value, criteria, strValueShow, strSelection, strCriteria, strValue);
                }

                // Clears the text box for the next condition; the catalog selection is left as it
                // is.
                txtCriteria.Text = "";

                dataSourceCond.Add(objCondition);
                grdCondition.Rebind();
            }
            catch (Exception)
            {
                MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "ErrorSearcherType"));//Error al intentar realizar la busqueda de equipos. Revise los criterios y vuelva a intentarlo por favor
            }
        }
        #endregion
        #endregion

        #region Metodos

        /// <summary>
        /// Busca los equipos que cumplan con las condiciones establecidas
        /// </summary>
        private void Search()
        {
            try
            {
                Stations stations = new Stations();
                string operador, criterios, currentCriteira, currentOperator, SelectedValue, currentValueSelected;
                // Records whether the current inputs produced a condition; that condition is
                // appended only for this search and removed after binding.
                bool addedCondition = false;


                SelectedValue = "";
                currentValueSelected = "";

                operador = cmboOperator.SelectedValue;
                currentOperator = cmboOperator.SelectedItem.Text;
                criterios = cmboCriteria1.SelectedValue;
                currentCriteira = cmboCriteria1.SelectedItem.Text;

                // Follows the same value rules as AddUpdate, except that blank text or a catalog
                // still on "-1" adds nothing, so Search can run on saved conditions alone.
                if (txtCriteria.Visible)
                {
                    if (cmboOperator.SelectedValue == "=")
                    {
                        currentValueSelected = txtCriteria.Text.Trim();
                        if (currentValueSelected != "")
                        {
                            addedCondition = true;
                            SelectedValue = "'" + txtCriteria.Text.Trim().Replace("'", "''") + "'";
                        }
                    }
                    else
                    {
                        currentValueSelected = txtCriteria.Text.Trim();
                        if (currentValueSelected != "")
                        {
                            addedCondition = true;
                            SelectedValue = txtCriteria.Text.Trim();
                        }
                    }
                }
                else if (cmbCatalog.Visible && cmbCatalog.SelectedValue != "-1")
                {
                    addedCondition = true;
                    SelectedValue = cmbCatalog.SelectedValue;
                    currentValueSelected = cmbCatalog.SelectedItem.Text;
                }

                SearchCondition oCondition;

                // The current input joins the saved list before the merge below.
                if (SelectedValue != "")
                {
                    oCondition = new SearchCondition(operador, criterios, currentValueSelected, currentOperator, currentCriteira, SelectedValue);
                    dataSourceCond.Add(oCondition);
                }

                List<SearchCondition> conditions;

                // Query-string conditions are parsed again on every search and combined with the
                // user's list through SearchCondition.AddConditions.
                if (filter != "")
                {
                    List<SearchCondition> systemConditions = SearchCondition.CreateSearchConditions(filter);
                    conditions = SearchCondition.AddConditions(systemConditions, dataSourceCond);
                }
                else
                {
                    conditions = dataSourceCond;
                }
                string query;
                // When the tree box is checked, stations.Search(query) is used. A GroupId in
                // session narrows it with FILTERTREE.FTR_INDEX unless it equals -2, which, like a
                // missing GroupId, applies only the conditions. GroupId 7 gives "AND
                // FILTERTREE.FTR_INDEX = 7 AND " followed by the condition text.
                if (chkTreeConfig.Checked)
                {
                    if (Session["GroupId"] != null)
                    {
                        // int.Parse throws on a non-numeric GroupId; the catch below turns that
                        // into the generic error message.
                        if (int.Parse(Session["GroupId"].ToString()) == -2)
                        {
                            query = "AND " + SearchCondition.GetFilterQueryList(conditions);
                        }
                        else
                        {
                            query = "AND FILTERTREE.FTR_INDEX = " + Session["GroupId"].ToString() + " AND " + SearchCondition.GetFilterQueryList(conditions);
                        }
                    }
                    else
                    {
                        query = "AND " + SearchCondition.GetFilterQueryList(conditions);
                    }
                    grdData.DataSource = stations.Search(query);
                }
                else
                {
                    // When unchecked, the search is restricted by the Id of the UserInfo held in
                    // Session["User"]; a missing user makes ui null, and that exception is caught
                    // below.
                    query = "AND " + SearchCondition.GetFilterQueryList(conditions);
                    UserInfo ui = (UserInfo)HttpContext.Current.Session["User"];
                    grdData.DataSource = stations.Search(query, ui.Id);
                }

                // The count label casts the result to List<StationInfo>; any other result type
                // makes the cast throw into the catch.
                LblValueCount.Text = ((List<StationInfo>)grdData.DataSource).Count.ToString();
                grdData.DataBind();
                // The loop runs exactly once, because i starts at Count and the removal drops
                // Count below i, so only the last item (the condition appended above) goes. With 3
                // items, i = 3 removes index 2, then Count is 2 and the loop ends.
                if (addedCondition && dataSourceCond.Count > 0)
                {
                    for (int i = dataSourceCond.Count; i <= dataSourceCond.Count; i++)
                    {
                        dataSourceCond.RemoveAt(i - 1);
                    }
                }
                // Rebinds so the condition grid matches the list once the temporary entry is gone.
                grdCondition.Rebind();
            }
            catch (Exception)
            {
                MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "ErrorSearcherType"));
            }
        }

        protected void cmboCriteria1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-runs the input setup whenever the chosen field changes.
            FillCmbParametros();
        }

        /// <summary>
        /// Sets up the inputs per field. The name, user, OS and address fields show the text box,
        /// and the WORKSTATIONPROFILE id fields show a catalog; each branch fixes the operator and
        /// disables the operator list. A field that matches no branch leaves the controls as they
        /// were.
        /// </summary>
        private void FillCmbParametros()
        {
            if (cmboCriteria1.SelectedValue == "SYSTEM.COMPUTERNAME")
            {
                cmbCatalog.Visible = false;
                txtCriteria.Visible = true;

                cmboOperator.ClearSelection();
                // FindByValue returns null when no item has that value, so this depends on
                // FillCtrls having added the LIKE and = items.
                cmboOperator.Items.FindByValue("LIKE").Selected = true;
                cmboOperator.Enabled = false;

            }
            else if (cmboCriteria1.SelectedValue == "SYSTEM.PCALIASNAME")
            {
                cmbCatalog.Visible = false;
                txtCriteria.Visible = true;
                cmboOperator.ClearSelection();
                cmboOperator.Items.FindByValue("LIKE").Selected = true;
                cmboOperator.Enabled = false;
            }
            else if (cmboCriteria1.SelectedValue == "SYSTEM.USERNAME")
            {
                cmbCatalog.Visible = false;
                txtCriteria.Visible = true;
                cmboOperator.ClearSelection();
                cmboOperator.Items.FindByValue("LIKE").Selected = true;
                cmboOperator.Enabled = false;
            }
            else if (cmboCriteria1.SelectedValue == "IPMACADDRESS.IpAddress")
            {
                cmbCatalog.Visible = false;
                txtCriteria.Visible = true;
                cmboOperator.ClearSelection();
                // Forcing "=" here makes ValidateCriteria's IP check apply and makes AddUpdate
                // quote the value.
                cmboOperator.Items.FindByValue("=").Selected = true;
                cmboOperator.Enabled = false;
            }
            else if (cmboCriteria1.SelectedValue == "IPMACADDRESS.MACADDRESS")
            {
                cmbCatalog.Visible = false;
                txtCriteria.Visible = true;
                cmboOperator.ClearSelection();
                cmboOperator.Items.FindByValue("=").Selected = true;
                cmboOperator.Enabled = false;
            }
            else if (cmboCriteria1.SelectedValue == "SO.OPNAME")
            {
                cmbCatalog.Visible = false;
                txtCriteria.Visible = true;
                cmboOperator.ClearSelection();
                cmboOperator.Items.FindByValue("LIKE").Selected = true;
                cmboOperator.Enabled = false;
            }
            else if (cmboCriteria1.SelectedValue == "SO.TYPE")
            {
                cmbCatalog.Visible = false;
                txtCriteria.Visible = true;
                cmboOperator.ClearSelection();
                cmboOperator.Items.FindByValue("LIKE").Selected = true;
                cmboOperator.Enabled = false;
            }
            else if (cmboCriteria1.SelectedValue == "WORKSTATIONPROFILE.DEPARTAMENTID")
            {
                // The catalog is rebuilt from scratch behind a " " placeholder whose value "-1"
                // the Add and Search checks treat as no choice. Items use ItemName as text and
                // ItemId as value, and the placeholder is preselected.
                Settings Catalog = new Settings();
                List<Item> lItem = new List<Item>();
                cmbCatalog.Items.Clear();
                ListItem itemEmpty = new ListItem(" ", "-1");
                cmbCatalog.Items.Add(itemEmpty);
                cmbCatalog.Visible = true;
                lItem = Catalog.ListDepartaments();
                for (int i = 0; i < lItem.Count; i++)
                {
                    ListItem item = new ListItem(lItem[i].ItemName, lItem[i].ItemId.ToString());
                    cmbCatalog.Items.Add(item);
                }
                cmbCatalog.ClearSelection();
                cmbCatalog.Items[0].Selected = true;
                txtCriteria.Visible = false;
                cmboOperator.ClearSelection();
                cmboOperator.Items.FindByValue("=").Selected = true;
                cmboOperator.Enabled = false;

            }
            else if (cmboCriteria1.SelectedValue == "WORKSTATIONPROFILE.NUMBERDEPID")
            {
                // Same catalog pattern as the department branch, filled from ListNumberDep.
                Settings Catalog = new Settings();
                List<Item> lItem = new List<Item>();
                cmbCatalog.Items.Clear();
                ListItem itemEmpty = new ListItem(" ", "-1");
                cmbCatalog.Items.Add(itemEmpty);
                cmbCatalog.Visible = true;
                lItem = Catalog.ListNumberDep();
                for (int i = 0; i < lItem.Count; i++)
                {
                    ListItem item = new ListItem(lItem[i].ItemName, lItem[i].ItemId.ToString());
                    cmbCatalog.Items.Add(item);
                }
                cmbCatalog.ClearSelection();
                cmbCatalog.Items[0].Selected = true;
                txtCriteria.Visible = false;
                cmboOperator.ClearSelection();
                cmboOperator.Items.FindByValue("=").Selected = true;
                cmboOperator.Enabled = false;

            }
            else if (cmboCriteria1.SelectedValue == "WORKSTATIONPROFILE.COUNTRYID")
            {
                // Same catalog pattern, filled from ListCountries; the remaining
                // WORKSTATIONPROFILE branches differ only in the Settings list they call.
                Settings Catalog = new Settings();
                List<Item> lItem = new List<Item>();
                cmbCatalog.Items.Clear();
                ListItem itemEmpty = new ListItem(" ", "-1");
                cmbCatalog.Items.Add(itemEmpty);
                cmbCatalog.Visible = true;
                lItem = Catalog.ListCountries();
                for (int i = 0; i < lItem.Count; i++)
                {
                    ListItem item = new ListItem(lItem[i].ItemName, lItem[i].ItemId.ToString());
                    cmbCatalog.Items.Add(item);
                }
                cmbCatalog.ClearSelection();
                cmbCatalog.Items[0].Selected = true;
                txtCriteria.Visible = false;
                cmboOperator.ClearSelection();
                cmboOperator.Items.FindByValue("=").Selected = true;
                cmboOperator.Enabled = false;

            }
            else if (cmboCriteria1.SelectedValue == "WORKSTATIONPROFILE.CITYID")
            {
                Settings Catalog = new Settings();
                List<Item> lItem = new List<Item>();
                cmbCatalog.Items.Clear();
                ListItem itemEmpty = new ListItem(" ", "-1");
                cmbCatalog.Items.Add(itemEmpty);
                cmbCatalog.Visible = true;
                lItem = Catalog.ListCities();
                for (int i = 0; i < lItem.Count; i++)
                {
                    ListItem item = new ListItem(lItem[i].ItemName, lItem[i].ItemId.ToString());
                    cmbCatalog.Items.Add(item);
                }
                cmbCatalog.ClearSelection();
                cmbCatalog.Items[0].Selected = true;
                txtCriteria.Visible = false;
                cmboOperator.ClearSelection();
                cmboOperator.Items.FindByValue("=").Selected = true;
                cmboOperator.Enabled = false;

            }
            else if (cmboCriteria1.SelectedValue == "WORKSTATIONPROFILE.SITEID")
            {
                Settings Catalog = new Settings();
                List<Item> lItem = new List<Item>();
                cmbCatalog.Items.Clear();
                ListItem itemEmpty = new ListItem(" ", "-1");
                cmbCatalog.Items.Add(itemEmpty);
                cmbCatalog.Visible = true;
                lItem = Catalog.ListSites();
                for (int i = 0; i < lItem.Count; i++)
                {
                    ListItem item = new ListItem(lItem[i].ItemName, lItem[i].ItemId.ToString());
                    cmbCatalog.Items.Add(item);
                }
                cmbCatalog.ClearSelection();
                cmbCatalog.Items[0].Selected = true;
                txtCriteria.Visible = false;
                cmboOperator.ClearSelection();
                cmboOperator.Items.FindByValue("=").Selected = true;
                cmboOperator.Enabled = false;

            }
            else if (cmboCriteria1.SelectedValue == "WORKSTATIONPROFILE.BUILDINGID")
            {
                Settings Catalog = new Settings();
                List<Item> lItem = new List<Item>();
                cmbCatalog.Items.Clear();
                ListItem itemEmpty = new ListItem(" ", "-1");
                cmbCatalog.Items.Add(itemEmpty);
                cmbCatalog.Visible = true;
                lItem = Catalog.ListBuildings();
                for (int i = 0; i < lItem.Count; i++)
                {
                    ListItem item = new ListItem(lItem[i].ItemName, lItem[i].ItemId.ToString());
                    cmbCatalog.Items.Add(item);
                }
                cmbCatalog.ClearSelection();
                cmbCatalog.Items[0].Selected = true;
                txtCriteria.Visible = false;
                cmboOperator.ClearSelection();
                cmboOperator.Items.FindByValue("=").Selected = true;
                cmboOperator.Enabled = false;

            }
            else if (cmboCriteria1.SelectedValue == "WORKSTATIONPROFILE.FLOORID")
            {
                Settings Catalog = new Settings();
                List<Item> lItem = new List<Item>();
                cmbCatalog.Items.Clear();
                ListItem itemEmpty = new ListItem(" ", "-1");
                cmbCatalog.Items.Add(itemEmpty);
                cmbCatalog.Visible = true;
                lItem = Catalog.ListFloors();
                for (int i = 0; i < lItem.Count; i++)
                {
                    ListItem item = new ListItem(lItem[i].ItemName, lItem[i].ItemId.ToString());
                    cmbCatalog.Items.Add(item);
                }
                cmbCatalog.ClearSelection();
                cmbCatalog.Items[0].Selected = true;
                txtCriteria.Visible = false;
                cmboOperator.ClearSelection();
                cmboOperator.Items.FindByValue("=").Selected = true;
                cmboOperator.Enabled = false;

            }
            else if (cmboCriteria1.SelectedValue == "WORKSTATIONPROFILE.COMPANYID")
            {
                Settings Catalog = new Settings();
                List<Item> lItem = new List<Item>();
                cmbCatalog.Items.Clear();
                ListItem itemEmpty = new ListItem(" ", "-1");
                cmbCatalog.Items.Add(itemEmpty);
                cmbCatalog.Visible = true;
                lItem = Catalog.ListCompanies();
                for (int i = 0; i < lItem.Count; i++)
                {
                    ListItem item = new ListItem(lItem[i].ItemName, lItem[i].ItemId.ToString());
                    cmbCatalog.Items.Add(item);
                }
                cmbCatalog.ClearSelection();
                cmbCatalog.Items[0].Selected = true;
                txtCriteria.Visible = false;
                cmboOperator.ClearSelection();
                cmboOperator.Items.FindByValue("=").Selected = true;
                cmboOperator.Enabled = false;

            }
            else if (cmboCriteria1.SelectedValue == "WORKSTATIONPROFILE.DETAILSSTATUSID")
            {
                Settings Catalog = new Settings();
                List<Item> lItem = new List<Item>();
                cmbCatalog.Items.Clear();
                ListItem itemEmpty = new ListItem(" ", "-1");
                cmbCatalog.Items.Add(itemEmpty);
                cmbCatalog.Visible = true;
                lItem = Catalog.ListState();
                for (int i = 0; i < lItem.Count; i++)
                {
                    ListItem item = new ListItem(lItem[i].ItemName, lItem[i].ItemId.ToString());
                    cmbCatalog.Items.Add(item);
                }
                cmbCatalog.ClearSelection();
                cmbCatalog.Items[0].Selected = true;
                txtCriteria.Visible = false;
                cmboOperator.ClearSelection();
                cmboOperator.Items.FindByValue("=").Selected = true;
                cmboOperator.Enabled = false;

            }
            else if (cmboCriteria1.SelectedValue == "WORKSTATIONPROFILE.LEVELPERMITSID")
            {
                // Last catalog branch, filled from ListLevelPermits, with the operator fixed to
                // "=".
                Settings Catalog = new Settings();
                List<Item> lItem = new List<Item>();
                cmbCatalog.Items.Clear();
                ListItem itemEmpty = new ListItem(" ", "-1");
                cmbCatalog.Items.Add(itemEmpty);
                cmbCatalog.Visible = true;
                lItem = Catalog.ListLevelPermits();
                for (int i = 0; i < lItem.Count; i++)
                {
                    ListItem item = new ListItem(lItem[i].ItemName, lItem[i].ItemId.ToString());
                    cmbCatalog.Items.Add(item);
                }
                cmbCatalog.ClearSelection();
                cmbCatalog.Items[0].Selected = true;
                txtCriteria.Visible = false;
                cmboOperator.ClearSelection();
                cmboOperator.Items.FindByValue("=").Selected = true;
                cmboOperator.Enabled = false;

            }

        }

        /// <summary>
        /// Llena el grid de condiciones
        /// </summary>
        private void FillGridCondition()
        {
            // Null guard for binding requests that arrive before Page_Load has set the list.
            if (dataSourceCond != null)
            {
                grdCondition.DataSource = dataSourceCond;

            }
        }

        /// <summary>
        /// Obtiene el grid
        /// </summary>
        /// <returns></returns>
        public RadGrid getGrid(out string tittle)
        {
            // Hands the results grid to the caller, with a localized title returned through the
            // out parameter.
            tittle = (string)HttpContext.GetGlobalResourceObject("Resource", "Findstations");//Buscar Equipos
            return grdData;
        }

        #endregion
        /// <summary>
        /// Stores the IDs of the selected result rows in Session["StationByRemoteAdmin"] as a
        /// comma-separated string; always returns an empty string.
        /// </summary>
        public string loadStations()
        {
            // Cleared first so no earlier selection carries over; with no rows selected, the
            // session value stays null.
            Session["StationByRemoteAdmin"] = null;

            string pcId = "";

            foreach (GridItem item in grdData.SelectedItems)
            {
                // Reads the "ID" cell of the row; rows with IDs 12 and 40 produce "12,40".
                pcId = item.OwnerTableView.Items[item.ItemIndex]["ID"].Text;
                if (Session["StationByRemoteAdmin"] != null)
                {
                    Session["StationByRemoteAdmin"] = (string)Session["StationByRemoteAdmin"] + "," + pcId;
                }
                else
                {
                    Session["StationByRemoteAdmin"] = pcId;
                }

            }

            return "";
        }

        private void logApp(int action)
        {
            // Logs the action with start and end both set to the current time.
            Controller.ReviewAction(new EventLogInfo { ActionID = action, FechaInicio = System.DateTime.Now, FechaFin = System.DateTime.Now });
        }

        #region Menu Events
        /// <summary>
        /// Only the "RunPcBrowser" menu value is handled; other values do nothing.
        /// </summary>
        protected void RadMenuSystem_ItemClick(object sender, RadMenuEventArgs e)
        {        

            Renlaza.GALVARA.Web.Console.App_Code.QueryString parameters = new Renlaza.GALVARA.Web.Console.App_Code.QueryString();

            switch (e.Item.Value)
            {
                case "RunPcBrowser":

                    // SelectedValue is null when no row is selected, and in that case a localized
                    // message is shown instead.
                    if (grdData.SelectedValue != null)
                    {
                        string pcid = grdData.SelectedValue.ToString();
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();

                        parameters.Add("pcid", pcid);
                        // Appends the QueryString's ToString output, carrying pcid, to the page
                        // path.
                        string urlView = "../Pages/PcBrowser.aspx" + parameters.ToString();

                        sb.Append("<script Type=\"text/javascript\">");
                        sb.Append("window.open('" + urlView + "')");
                        sb.Append("</script>");

                        // Registers a startup script that opens the URL in a new window when the
                        // response loads; the fixed type and key mean it is emitted once per
                        // response even if registered twice.
                        this.Page.ClientScript.RegisterStartupScript(typeof(string), "showwindow", sb.ToString());
                    }
                    else
                    {
                        MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "SelectStation"));//Debe Seleccionar una estación
                    }
                    break;
            }
        }



        #endregion
    }
}
