/*
 * Runs a search dialog for users. On first load it fills the field list from the facade's search
 * mapping and the two operators, and it keeps an optional query-string filter plus the list of
 * conditions the user adds in ViewState across postbacks. Toolbar buttons add, delete and run
 * conditions: Search merges the filter with the added conditions, asks the User facade for matches
 * and rebinds both grids. Select loads the chosen user, stores it in Session["cliente"] and
 * registers a client script that passes its code and name back before closing; Close and several
 * error paths register a script that only closes.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Collections.Generic;
using System.Text;

using Renlaza.Common.Entities;

using Telerik.WebControls;


namespace Renlaza.GALVARA.Web.SurveyUser.Pages
{
    public partial class SearchClient : System.Web.UI.Page
    {

        #region Campos
        /// <summary>
        /// Filtro predefinido
        /// </summary>
        private string filter
        {
            // Kept in ViewState so the query-string filter read on the first request is still
            // there when Search runs on a later postback.
            get
            {
                return (string)ViewState["filter"];
            }
            set
            {
                ViewState["filter"] = value;
            }
        }

        /// <summary>
        /// Facade instance created only in Select; it is not kept between requests.
        /// </summary>
        private Renlaza.GALVARA.Business.Facade.User user = null;
        private User infoUser = null;
        /// <summary>
        /// Last search result, held in ViewState so the result grid can rebind from it on postbacks
        /// without querying again.
        /// </summary>
        private List<User> dataSource
        {
            get { return (List<User>)ViewState["dataSource"]; }
            set { ViewState["dataSource"] = value; }
        }
        /// <summary>
        /// Conditions the user has built so far. Page_Load creates it empty on the first request,
        /// and Add, Search and Delete change it in place.
        /// </summary>
        private List<SearchCondition> dataSourceCond
        {
            get { return (List<SearchCondition>)ViewState["conditionsDs"]; }
            set { ViewState["conditionsDs"] = value; }
        }
        #endregion

        #region Eventos

        #region Page

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                // Colons in the query-string value become equals signs, so ?filter=a:b is stored
                // as a=b before SearchCondition.CreateSearchConditions parses it in Search.
                if (Request.Params["filter"] != null)
                {
                    filter = Request.Params["filter"];
                    filter = filter.Replace(":", "=");
                }
                else
                {
                    // An empty string instead of null lets Search test the filter against ""
                    // safely.
                    filter = "";
                }

                dataSourceCond = new List<SearchCondition>();

                FillCtrls();

                lblResultsTitle.Visible = false;
                // Lowers the session's Stage counter by one on each first load of this page, so a
                // value of 3 becomes 2.
                Session["Stage"] = int.Parse(Session["Stage"].ToString()) - 1;
            }
        }

        #region Carga de la Página
        /// <summary>
        /// Builds the search controls once, on the first request; the items added to the dropdowns
        /// persist through postbacks, so this must not run again.
        /// </summary>
        private void FillCtrls()
        {
            try
            {
                cmbCatalog.Visible = false;

                Renlaza.GALVARA.Business.Facade.User oUser = new Renlaza.GALVARA.Business.Facade.User();
                // The mapping is requested for the current UI culture, so the field captions match
                // the language that Controller.SetLanguage may have set.
                TableMapping oMapping = oUser.GetSearchMapping(System.Globalization.CultureInfo.CurrentUICulture.ToString());

                foreach (FieldMapping oField in oMapping.Fields)
                {
                    // The caption shown is PropertyName and the value posted is FieldName, which
                    // fillCmbParametros then matches against its catalog field names.
                    ListItem oItemField = new ListItem(oField.PropertyName, oField.FieldName);
                    cmboCriteria1.Items.Add(oItemField);
                }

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

                ListItem oItemOperatorLIKE;
                ListItem oItemOperatorEqual;
                // LIKE is shown with a localized caption, and "=" is its own caption; Add and
                // Search read both the value and the caption.
                oItemOperatorLIKE = new ListItem((string)HttpContext.GetGlobalResourceObject("Resource", "Have"), "LIKE");
                oItemOperatorEqual = new ListItem("=", "=");

                cmboOperator.Items.Add(oItemOperatorLIKE);
                cmboOperator.Items.Add(oItemOperatorEqual);

                cmboOperator.ClearSelection();
                cmboOperator.Items[0].Selected = true;

                // Runs once the first field is selected, so the catalog list or the text box
                // matches the default field.
                fillCmbParametros();
            }
            catch (Exception)
            {
                // Queues a message for MessageBox and also registers the close script, so a
                // failure here shows the message and then closes the dialog.
                App_Code.MessageBox.ShowGlobal("ErrorSearcher");
                msg(2);
            }
        }
        #endregion

        /// <summary>
        /// Maps the selected field to the catalog table that lists its allowed values; for example
        /// CITYID reads the CITY catalog. Any field without a mapping leaves Table empty and falls
        /// back to free text.
        /// </summary>
        private void fillCmbParametros()
        {
            string Table = "";

            switch (cmboCriteria1.SelectedValue)
            {
                case "COUNTRYID":
                    Table = "COUNTRY";
                    break;
                case "CITYID":
                     Table = "CITY";
                    break;
                case "CODDEPTO":
                     Table = "DEPARTMENT";
                    break;
                case "CHA_ID":
                    Table = "CHARGES";
                    break;
                case "SITEID":
                    Table = "SITE";
                    break;
                case "BUILDINGID":
                    Table = "BUILDING";
                    break;
                case "FLOORID":
                    Table = "FLOOR";
                    break;
                case "NUMBERDEPID":
                    Table = "NUMBERDEP";
                    break;
                case "IDENTITY_TYPE":
                    Table = "IDENTIFICATIONTYPE";
                    break;
                    
            }


            if (Table != "")
            {
                cmbCatalog.Visible = true;
                cmbCatalog.Items.Clear();

                ListItem item;
                List<CatalogInfo> lista;

                Renlaza.GALVARA.Business.Facade.Catalogs oCatalog = new Renlaza.GALVARA.Business.Facade.Catalogs();
                lista = oCatalog.List(Table);
                for (int i = 0; i < lista.Count; i++)
                {
                    // Additional is the visible text and Value is what a condition stores as its
                    // value.
                    item = new ListItem(lista[i].Additional, lista[i].Value);
                    cmbCatalog.Items.Add(item);
                }
                cmbCatalog.ClearSelection();
                if (cmbCatalog.Items.Count > 0)
                    cmbCatalog.Items[0].Selected = true;

                txtCriteria.Visible = false;
                
                cmboOperator.ClearSelection();
                // Catalog values are matched exactly, so the operator is forced to "=" and locked
                // until a free-text field is chosen again.
                cmboOperator.Items.FindByValue("=").Selected = true;
                cmboOperator.Enabled = false;
                
            }
            else
            {
                cmbCatalog.Visible = false;
                txtCriteria.Visible = true;
                cmboOperator.Enabled = true;
            }
        }

        /// <summary>
        /// Asigna a la grilla de resultados la lista de usuarios encontrados
        /// </summary>
        ///<param name="source">object</param>
        ///<param name="e">GridNeedDataSourceEventArgs</param>
        protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // Before any search dataSource is null and the grid gets no data source.
            if (dataSource != null)
            {
                grdResult.DataSource = dataSource;
            }
        }

        /// <summary>
        /// Asigna a la grilla de condiciones la lista de condiciones de busqueda
        /// </summary>
        ///<param name="source">object</param>
        ///<param name="e">GridNeedDataSourceEventArgs</param>
        protected void grdCondition_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            if (dataSourceCond != null)
            {
                grdCondition.DataSource = dataSourceCond;
            }
        }
       
        /// <summary>
        /// Manda el cerrar y actualizar el formulario padre
        /// </summary>
        /// <param name="cod">1: cierra y actualiza
        /// 2: cierra sin actualizar. </param>
        private void msg(int cod)
        {
            StringBuilder sb = new StringBuilder();

            switch (cod)
            {
                case 1:
                    // The close functions named in these scripts are client code on the page; only
                    // the name of the one to call is chosen here.
                    sb.Append("<script Type=\"text/javascript\">CloseAndRebind()</script>");
                    ClientScript.RegisterStartupScript(typeof(string), "CloseAndRebind", sb.ToString());
                    break;
                case 2:
                    sb.Append("<script>CloseOnReload()</script>");
                    ClientScript.RegisterStartupScript(typeof(string), "CloseOnReload", sb.ToString());
                    break;
           }
        }

        private void msg(int cod, int id, string name)
        {
            StringBuilder sb = new StringBuilder();
            switch (cod)
            {
                case 3:
                    // Backslashes are escaped first and single quotes second, so a name like
                    // O'Brien becomes O\'Brien inside the quoted JavaScript argument.
                    sb.Append("<script Type=\"text/javascript\">CloseAndRebindParam('" + id.ToString() + "','" + name.Replace("\\", "\\\\").Replace("'", "\\'") + "')</script>");
                    ClientScript.RegisterStartupScript(typeof(string), "CloseAndRebindParam", sb.ToString());
            break;
            }

        }

        /// <summary>
        /// Evento para habilitar o desabilitar cmbOperator
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void cmboCriteria1_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillCmbParametros();
        }
        #endregion

        #region Toolbar
        protected void RadToolbar1_OnClick(object sender, RadToolbarClickEventArgs e)
        {
            // The toolbar's CommandName picks the action; any other name does nothing.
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
                msg(2);
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Metodo para añadir una condicion de busqueda
        /// </summary>
        private void Add()
        {
            // Each condition keeps both the value used for the query and a separate caption for
            // the conditions grid.
            string Cond_Op, Cond_Type, Cond_View_Value,
               Cond_Operator, Cond_Value, CondView_Field;

            Cond_Op = cmboOperator.SelectedValue;
            Cond_Operator = cmboOperator.SelectedItem.Text;

            Cond_Type = cmboCriteria1.SelectedValue;
            CondView_Field = cmboCriteria1.SelectedItem.Text;

            if (cmbCatalog.Visible == false)
            {
                if (cmboOperator.SelectedValue == "=")
                {
                    // For "=" the text is put in SQL quotes with single quotes doubled, so O'Neil
                    // is stored as 'O''Neil' while the grid still shows O'Neil.
                    Cond_Value = "'" + txtCriteria.Text.Trim().Replace("'", "''") + "'";
                    Cond_View_Value = txtCriteria.Text.Trim();
                }
                else
                {
                    // For LIKE the trimmed text is stored as typed, with no quotes added.
                    Cond_Value = txtCriteria.Text.Trim();
                    Cond_View_Value = txtCriteria.Text.Trim();
                }
            }
            else
            {
                Cond_Value = cmbCatalog.SelectedValue;
                Cond_View_Value = cmbCatalog.SelectedItem.Text;
            }

            // Add appends even when the text is empty or the condition is already in the list;
            // only Search skips those.
            SearchCondition condSearch = new SearchCondition(Cond_Op, Cond_Type, Cond_View_Value, Cond_Operator, CondView_Field, Cond_Value);
            txtCriteria.Text = string.Empty;
            this.dataSourceCond.Add(condSearch);

            // Rebind raises grdCondition_NeedDataSource, which binds the grid to the updated list.
            grdCondition.Rebind();

        }

        /// <summary>
        /// Metodo para seleccionar el cliente de los resultados
        /// </summary>
        private void Select()
        {
            try
            {
                int id;
                string idstring;
                user = new Renlaza.GALVARA.Business.Facade.User();

                List<User> infoUsers = new List<User>();

                if (grdResult.SelectedItems.Count > 0)
                {
                    Session["cliente"] = null;
                    // The CodeUser data key of the first selected row identifies the user; only
                    // that row is used.
                    idstring = grdResult.SelectedItems[0].OwnerTableView.DataKeyValues[grdResult.SelectedItems[0].ItemIndex]["CodeUser"].ToString();
                    id = Convert.ToInt32(idstring);
                    infoUser = user.GetObject(id);

                    if (infoUser != null)
                    {
                        infoUsers.Add(infoUser);
                        // The session holds a one-element list with the loaded user for whatever
                        // page handles the returned selection.
                        Session["cliente"] = infoUsers;
                    }

                    // When GetObject returns null, infoUsers is empty and indexing it throws, so
                    // control goes to the catch and msg(2) closes without a selection.
                    msg(3, infoUsers[0].CodeUser, infoUsers[0].Uname);
                }
                else
                    msg(2);

            }
            catch (Exception)
            {
                msg(2);
            }
        }

        /// <summary>
        /// Metodo para realizar la busqueda
        /// </summary>
        private void Search()
        {
            // Search also treats the current dropdown and text entry as a condition, so the user
            // can search without pressing Add first.
            try
            {
                string Cond_Op, Cond_Type, Cond_Value,
                    Cond_Operator, Cond_Value_View, CondView_Field;

                Cond_Value = "";
                Cond_Op = this.cmboOperator.SelectedValue;
                Cond_Operator = this.cmboOperator.SelectedItem.Text;

                Cond_Type = this.cmboCriteria1.SelectedValue;
                CondView_Field = this.cmboCriteria1.SelectedItem.Text;

                if (cmbCatalog.Visible == false)
                {
                    if (cmboOperator.SelectedValue == "=")
                    {
                        // An empty text with "=" yields "" instead of '' so that the check below
                        // skips it.
                        Cond_Value = txtCriteria.Text.Trim() == "" ? "" : "'" + txtCriteria.Text.Trim().Replace("'", "''") + "'";
                        Cond_Value_View = txtCriteria.Text.Trim();
                    }
                    else
                    {
                        Cond_Value = txtCriteria.Text.Trim();
                        Cond_Value_View = txtCriteria.Text.Trim();
                    }
                }
                else
                {
                    Cond_Value = cmbCatalog.SelectedValue;
                    Cond_Value_View = cmbCatalog.SelectedItem.Text;
                }

                // Skips the pending condition when its value is empty or when a condition with the
                // same field, operator and value is already listed. For example, adding CITYID = 5
                // and then searching with the same choices runs the search with one condition, not
                // two.
                if (Cond_Value != "" && !dataSourceCond.Exists(c => c.FieldName == Cond_Type && c.Operator == Cond_Op && c.Value == Cond_Value))
                {
                    SearchCondition condSearch = new SearchCondition(Cond_Op, Cond_Type, Cond_Value_View, Cond_Operator, CondView_Field, Cond_Value);
                    this.dataSourceCond.Add(condSearch);
                }
                
                lblResultsTitle.Visible = true;

                List<SearchCondition> conditions;

                if (filter != "")
                {
                    // The parsed query-string filter is merged with the user's conditions only for
                    // this query, while dataSourceCond itself keeps only the user's conditions.
                    conditions = Renlaza.Common.Entities.SearchCondition.AddConditions(Renlaza.Common.Entities.SearchCondition.CreateSearchConditions(filter), dataSourceCond);
                }
                else
                {
                    conditions = dataSourceCond;
                }

                // Results are stored in ViewState before the rebind so that
                // RadGrid1_NeedDataSource finds them.
                dataSource = new Renlaza.GALVARA.Business.Facade.User().ListSearch(conditions);
                grdResult.Rebind();

                if (dataSource.Count > 0)
                {
                    lblResultsTitle.Text = "";
                }
                else
                {
                    // An empty result shows a localized no-results message in the label, not in a
                    // pop-up.
                    lblResultsTitle.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "SelectSearchCriteriaNoResult");
                }
                // The conditions grid is rebound because the pending condition may have been added
                // above.
                grdCondition.Rebind();
            }
            catch (Exception)
            {
                // Any failure from parsing the filter, querying or binding ends here, and only a
                // localized message is queued for MessageBox.
                App_Code.MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "ErrorSearcherType"));
            }
        }

        /// <summary>
        /// Metodo para eliminar una instancia de la condición de busqueda
        /// </summary>
        private void Delete()
        {
            // Each ItemIndex is treated as the row's position in dataSourceCond, because
            // grdCondition is bound straight to that list.
            int index;
            if (this.grdCondition.SelectedItems.Count > 0)
            {
                // Walks the selected items from last to first, removing each row's entry by its
                // index, and rebinds once at the end.
                for (int i = grdCondition.SelectedItems.Count - 1; i >= 0; i--)
                {
                    index = grdCondition.SelectedItems[i].ItemIndex;
                    this.dataSourceCond.RemoveAt(index);
                }
                grdCondition.Rebind();
            }
            else
            {
                // With nothing selected the list is left as it is and a localized prompt is queued
                // instead.
                App_Code.MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "DeleteSelectCriteria"));
            }
        }

        #endregion

        #endregion
    }
}
