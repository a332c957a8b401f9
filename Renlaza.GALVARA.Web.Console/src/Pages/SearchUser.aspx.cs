/*
 * Lets a user build search conditions on user fields, run the search and hand the picked users
 * back to the calling window. On the first request the criterion list is filled from the business
 * layer's field mapping for the current UI culture. fillCmbParametros then switches between a
 * free-text box and a catalog dropdown, depending on the chosen field. The URL filter, the
 * condition list and the last results are kept in ViewState so they survive postbacks. Search
 * combines the filter and conditions into one query, Select copies the chosen users into
 * Session["UsersSearch"], and msg registers the client script that closes the window.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Web.Console.App_Code;

namespace Renlaza.GALVARA.Web.Console.Pages
{
    /// <summary>
    /// Page to search users
    /// </summary>
    public partial class SearchUser : Page
    {
        // Search filter
        private string filter
        {
            // Holds the uppercased URL filter in ViewState because the page object is rebuilt on
            // every postback. Search merges it only when it is not empty.
            get { return (string)ViewState["filter"]; }
            set { ViewState["filter"] = value; }
        }

        // List with the results of the search
        private List<Renlaza.Common.Entities.User> dataSource
        {
            // Holds the users from the last Search. It is null until a search runs, which the
            // results grid's NeedDataSource handler checks before binding. Select looks up the
            // picked rows in this list by CodeUser.
            get { return (List<Renlaza.Common.Entities.User>)ViewState["dataSource"]; }
            set { ViewState["dataSource"] = value; }
        }

        // List from the conditions of the search
        private List<SearchCondition> dataSourceCond
        {
            // Holds the conditions shown in grdCondition, stored under the key "conditionsDs".
            // Page_Load creates it empty on the first request, so Add, Search and Delete can
            // change it on later postbacks without null checks.
            get { return (List<SearchCondition>)ViewState["conditionsDs"]; }
            set { ViewState["conditionsDs"] = value; }
        }

        /// <summary>
        /// Event of loading page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request, because calling FillCtrls again would add its
            // dropdown items a second time.
            if (!this.IsPostBack)
            {
                // Because the filters have the encode form ":" the one that produces one error, to avoid 
                // that to have this error it is changed to "=" (Renlaza.Common.Entities.SearchCondition)
                if (Request.Params["filter"] != null)
                {
                    // Example: "?filter=name:ann" becomes "NAME=ANN", which Search later parses
                    // with SearchCondition.CreateSearchConditions.
                    filter = Request.Params["filter"].ToUpper();
                    filter = filter.Replace(":", "=");
                }
                else
                {
                    // Uses an empty string rather than null, because Search compares filter with
                    // "" to decide whether to merge it.
                    filter = "";
                }

                dataSourceCond = new List<SearchCondition>();
                FillCtrls();
                // The results heading stays hidden until Search makes it visible.
                lblResultsTitle.Visible = false;
            }
        }

        /// <summary>
        /// Fill controls
        /// </summary>
        private void FillCtrls()
        {
            try
            {
                ListItem item;
                cmbCatalog.Visible = false;
                Renlaza.GALVARA.Business.Facade.User searchFacUser = new Renlaza.GALVARA.Business.Facade.User();
                // Each field mapping for the current UI culture becomes one criterion item. Its
                // text is the uppercased PropertyName and its value is the uppercased FieldName,
                // which is the value fillCmbParametros switches on.
                TableMapping searchMapping = searchFacUser.SearchMapping(System.Globalization.CultureInfo.CurrentUICulture.ToString());

                foreach (FieldMapping fields in searchMapping.Fields)
                {
                    item = new ListItem(fields.PropertyName.ToUpper(), fields.FieldName.ToUpper());
                    cmboCriteria1.Items.Add(item);
                }

                // With no mappings the list is disabled; fillCmbParametros then sees an empty
                // SelectedValue and shows the free-text box.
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

                // The operator item values are the comparison kinds passed to SearchCondition.
                // "LIKE" carries the localized "Have" text and is selected by default; "=" is an
                // exact match.
                ListItem item1 = new ListItem((string)HttpContext.GetGlobalResourceObject("Resource", "Have"), "LIKE");
                ListItem item2 = new ListItem("=", "=");
                cmboOperator.Items.Add(item1);
                cmboOperator.Items.Add(item2);
                cmboOperator.ClearSelection();
                cmboOperator.Items[0].Selected = true; //contains=> LIKE

                // Must run after the operator items exist, because for a catalog field
                // fillCmbParametros looks up the "=" item by value.
                fillCmbParametros();
            }
            catch (Exception)
            {
                // Any failure while loading the mappings shows an error and registers the
                // window-closing script (msg code 2).
                MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "ErrorSearcher"));
                msg(2);
            }
        }

        /// <summary>
        /// Fill controls with combobox parameters
        /// </summary>
        private void fillCmbParametros()
        {
            // Stays empty when the chosen field has no catalog and is searched by typed text.
            string enCatalog = "";

            // Maps each uppercased field name that refers to a catalog onto the catalog name
            // passed to Catalogs.List. Any other field leaves enCatalog empty.
            switch (cmboCriteria1.SelectedValue)
            {
                case "COUNTRYID":
                    enCatalog = "COUNTRY";
                    break;
                case "CITYID":
                    enCatalog = "CITY";
                    break;
                case "CODDEPTO":
                    enCatalog = "DEPARTMENT";
                    break;
                case "CHA_ID":
                    enCatalog = "CHARGES";
                    break;
                case "SITEID":
                    enCatalog = "SITE";
                    break;
                case "BUILDINGID":
                    enCatalog = "BUILDING";
                    break;
                case "FLOORID":
                    enCatalog = "FLOOR";
                    break;
                case "NUMBERDEPID":
                    enCatalog = "NUMBERDEP";
                    break;
                case "IDENTITY_TYPE":
                    enCatalog = "IDENTIFICATIONTYPE";
                    break;
            }

            // For a catalog field the text box is replaced by a dropdown of catalog entries, whose
            // text is Additional and value is Value. The operator is forced to "=" and disabled.
            if (enCatalog != "")
            {
                cmbCatalog.Visible = true;
                cmbCatalog.Items.Clear();

                ListItem item;
                List<CatalogInfo> lista;
                Catalogs facturCatalog = new Catalogs();
                lista = facturCatalog.List(enCatalog);

                for (int i = 0; i < lista.Count; i++)
                {
                    item = new ListItem(lista[i].Additional, lista[i].Value);
                    cmbCatalog.Items.Add(item);
                }

                cmbCatalog.ClearSelection();
                // An empty catalog leaves nothing selected, so SelectedValue is "" and Search adds
                // no condition for it.
                if (cmbCatalog.Items.Count > 0)
                    cmbCatalog.Items[0].Selected = true;
                txtCriteria.Visible = false;
                cmboOperator.ClearSelection();
                cmboOperator.Items.FindByValue("=").Selected = true;
                cmboOperator.Enabled = false;
            }
            else
            {
                // For a non-catalog field, the text box comes back and the user can choose the
                // operator again.
                cmbCatalog.Visible = false;
                txtCriteria.Visible = true;
                cmboOperator.Enabled = true;
            }
        }

        /// <summary>
        /// Event to fill information at the results grid
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void RadGrid1_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            // Before the first search dataSource is null, and the grid is left without a source.
            if (dataSource != null)
            {
                grdResult.DataSource = dataSource;
            }
        }

        /// <summary>
        /// Event to fill information at the conditions grid
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void grdCondition_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            if (dataSourceCond != null)
            {
                grdCondition.DataSource = dataSourceCond;
            }
        }

        /// <summary>
        /// Shows one message
        /// </summary>
        /// <param name="cod">Message code</param>
        private void msg(int cod)
        {
            // Code 1 registers CloseAndRebind and code 2 registers CloseOnReload, each as a
            // startup script keyed by its name, so the same code registered twice in one request
            // is emitted once. Any other code registers nothing.
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            switch (cod)
            {
                case 1: //Accept       
                    str.Append("<script Type=\"text/javascript\">CloseAndRebind()</script>");
                    Page.ClientScript.RegisterStartupScript(typeof(string), "CloseAndRebind", str.ToString());
                    break;
                case 2:
                    str.Append("<script>CloseOnReload()</script>");
                    Page.ClientScript.RegisterStartupScript(typeof(string), "CloseOnReload", str.ToString());
                    break;
            }

        }

        /// <summary>
        /// Event generated if the search criterion is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void cmboCriteria1_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillCmbParametros();
        }

        /// <summary>
        /// Event generated when a toolbar item is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void RadToolbar1_OnClick(object sender, Telerik.WebControls.RadToolbarClickEventArgs e)
        {
            // Dispatches on the toolbar button's CommandName; an unknown command does nothing.
            if (e.Button.CommandName == "Add")
            {
                Add();
            }
            else if (e.Button.CommandName == "Delete")
            {
                Delete();
            }
            else if (e.Button.CommandName == "Search")
            {
                Search();
            }
            else if (e.Button.CommandName == "Select")
            {
                Select();
            }
            else if (e.Button.CommandName == "Close")
            {
                msg(2);
            }
        }

        /// <summary>
        /// Add a search criterion
        /// </summary>
        private void Add()
        {
            string descTipoBus = cmboOperator.SelectedValue;
            string col;
            string operador = cmboOperator.SelectedItem.Text;
            col = cmboCriteria1.SelectedValue;
            string valor = cmboCriteria1.SelectedItem.Text;
            string criterio, busqueda; ;

            // Typed text is trimmed and its single quotes are doubled. For "=" it is also wrapped
            // in quotes, so O'Brien becomes 'O''Brien'; for LIKE it stays unquoted. busqueda keeps
            // the trimmed text without quoting, and unlike Search, Add does not uppercase it.
            if (!cmbCatalog.Visible)
            {
                if (cmboOperator.SelectedValue == "=")
                {
                    criterio = "'" + txtCriteria.Text.Trim().Replace("'", "''") + "'";
                    busqueda = txtCriteria.Text.Trim();
                }
                else
                {
                    criterio = txtCriteria.Text.Trim().Replace("'", "''");
                    busqueda = txtCriteria.Text.Trim();
                }
            }
            else
            {
                // For a catalog field the entry's value is the criterion and its text is busqueda.
                criterio = cmbCatalog.SelectedValue;
                busqueda = cmbCatalog.SelectedItem.Text;
            }

            SearchCondition searchConditionObj = new SearchCondition(descTipoBus, col, busqueda, operador, valor, criterio);

            // Clears the box for the next condition; the stored condition persists through
            // dataSourceCond in ViewState.
            txtCriteria.Text = string.Empty;

            dataSourceCond.Add(searchConditionObj);
            // Rebind raises grdCondition_NeedDataSource, which binds the updated list.
            grdCondition.Rebind();
        }

        /// <summary>
        /// Selects the result of the query
        /// </summary>
        private void Select()
        {
            try
            {
                int userId;
                List<Renlaza.Common.Entities.User> selectedUser = new List<Renlaza.Common.Entities.User>();
                // Each selected row's CodeUser data key is matched against the cached dataSource.
                // Rows with no match are skipped, so selectedUser can be shorter than the
                // selection.
                if (grdResult.SelectedItems.Count > 0)
                {
                    foreach (Telerik.WebControls.GridItem item in grdResult.SelectedItems)
                    {
                        userId = Convert.ToInt32(((System.Collections.Hashtable)item.OwnerTableView.DataKeyValues[item.ItemIndex])["CodeUser"].ToString());
                        foreach (Renlaza.Common.Entities.User userSearched in dataSource)
                        {
                            if (userSearched.CodeUser == userId)
                            {
                                selectedUser.Add(userSearched);
                                break;
                            }
                        }
                    }

                    // The chosen users are handed over through Session["UsersSearch"], then msg(1)
                    // registers the CloseAndRebind script.
                    Session["UsersSearch"] = null;
                    Session["UsersSearch"] = selectedUser;
                    msg(1);
                }
                else
                {
                    MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "SelectSearchCriteria"));
                }
            }
            catch (Exception)
            {
                // Any failure, such as a missing or non-numeric CodeUser key, shows an error and
                // registers the closing script.
                MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "ErrorSearcherObject"));
                msg(2);
            }
        }

        /// <summary>
        /// Search the query
        /// </summary>
        private void Search()
        {
            try
            {
                string descTipoBus, col, operador, valor;
                // An empty criterio means the current inputs give no condition.
                string criterio = "";
                descTipoBus = cmboOperator.SelectedValue;
                operador = cmboOperator.SelectedItem.Text;
                col = cmboCriteria1.SelectedValue;
                valor = cmboCriteria1.SelectedItem.Text;
                string busqueda;

                if (!cmbCatalog.Visible)
                {
                    if (cmboOperator.SelectedValue == "=")
                    {
                        // Unlike Add, the text is uppercased here. With "=" an empty box gives ""
                        // instead of empty quotes, and " ann " gives criterio 'ANN' and busqueda
                        // ANN.
                        criterio = txtCriteria.Text.Trim() == "" ? "" : "'" + txtCriteria.Text.Trim().ToUpper().Replace("'", "''") + "'";
                        busqueda = txtCriteria.Text.Trim().ToUpper();
                    }
                    else
                    {
                        criterio = txtCriteria.Text.Trim().ToUpper().Replace("'", "''");
                        busqueda = txtCriteria.Text.Trim().ToUpper();
                    }
                }
                else
                {
                    criterio = cmbCatalog.SelectedValue.ToUpper();
                    busqueda = cmbCatalog.SelectedItem.Text.ToUpper();
                }

                // The current inputs are appended as a temporary condition only when they produced
                // a criterion; the cleanup below removes it after the search.
                if (criterio != "")
                {
                    SearchCondition searchConditionObj = new SearchCondition(descTipoBus, col, busqueda, operador, valor, criterio);
                    dataSourceCond.Add(searchConditionObj);
                }

                lblResultsTitle.Visible = true;

                List<SearchCondition> conditions;

                // A non-empty URL filter is parsed into conditions and combined with the grid's
                // conditions by SearchCondition.AddConditions. Otherwise the grid's list is used
                // as it is.
                if (filter != "")
                {
                    conditions = SearchCondition.AddConditions(SearchCondition.CreateSearchConditions(filter), dataSourceCond);
                }
                else
                {
                    conditions = dataSourceCond;
                }

                Renlaza.GALVARA.Business.Facade.User searchUser = new Renlaza.GALVARA.Business.Facade.User();
                // The result replaces the cached list in ViewState, and Rebind shows it through
                // RadGrid1_NeedDataSource.
                dataSource = searchUser.ListSearch(conditions);
                grdResult.Rebind();

                // The heading is empty when there are results and shows the localized no-result
                // text otherwise.
                if (dataSource.Count > 0)
                    lblResultsTitle.Text = "";
                else
                    lblResultsTitle.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "SelectSearchCriteriaNoResult");

                //CLEAN THE CONDITIONS GRID
                if (criterio != "")
                    for (int i = dataSourceCond.Count; i <= dataSourceCond.Count; i++)
                        dataSourceCond.RemoveAt(i - 1);
                // When criterio is not empty, the loop above starts at i = Count and stops after
                // one pass because the removal shrinks Count. It therefore drops exactly one
                // entry, the last in dataSourceCond.
                grdCondition.Rebind();
            }
            catch (Exception)
            {
                // Search errors show a message but, unlike FillCtrls and Select, do not register
                // the closing script.
                MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "ErrorSearcherType"));
            }
        }

        /// <summary>
        /// Delete the query data
        /// </summary>
        private void Delete()
        {
            // Removes the list entry at each selected row's ItemIndex, walking the selection from
            // its last item to its first, then rebinds. With nothing selected, only a message is
            // shown.
            if (grdCondition.SelectedItems.Count > 0)
            {
                for (int i = grdCondition.SelectedItems.Count - 1; i >= 0; i--)
                {
                    int indice = grdCondition.SelectedItems[i].ItemIndex;
                    dataSourceCond.RemoveAt(indice);
                }
                grdCondition.Rebind();
            }
            else
            {
                MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "DeleteSelectCriteria"));
            }
        }
    }
}
