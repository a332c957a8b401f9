/*
 * Shows two server-paged Telerik grids of software data for the Software report: one grouped by
 * station and one by software. Each fetch reads the search text from a SearchControl and builds a
 * filter from Session["GroupId"]: a missing value or -2 gives "1 = 1", and any other value gives
 * "Levelfilter = <id>". Each fetch also passes the Id of the UserInfo in Session["User"]. Grids
 * load through their NeedDataSource handlers, while FilterSummaryByStation and FilterSummary fetch
 * and bind on demand. The remaining methods serve export and settings: choosing a grid, looking up
 * column headers and saving a configuration value.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Enumerators;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Web.Console.App_Code;
using Renlaza.GALVARA.Business.Facade;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    public class SoftwareSummary : UserControl
    {
        protected Label lblSubTitulo;
        /// <summary>
        /// Checked state decides which grid getGrid hands out; its client click handler is attached
        /// in DataBind.
        /// </summary>
        protected CheckBox chkExportList;
        protected Telerik.WebControls.RadGrid grdSoftwaresummarystation;
        protected Label lblSubTituloOne;
        protected CheckBox CheckBoxLogical;
        protected Telerik.WebControls.RadGrid grdSoftwaresummary;

        /// <summary>
        /// Calls base.OnDataBinding directly instead of base.DataBind, then rebinds both grids so
        /// each raises its NeedDataSource event and fetches its current page.
        /// </summary>
        public override void DataBind()
        {
            base.OnDataBinding(EventArgs.Empty);
            //call rebind of grids
            grdSoftwaresummarystation.Rebind();
            grdSoftwaresummary.Rebind();

            // The returned value of ActiveChecks decides whether the browser continues the click;
            // 0 and 1 tell the two checkboxes apart.
            chkExportList.Attributes.Add("onclick", "return ActiveChecks(0);");
            CheckBoxLogical.Attributes.Add("onclick", "return ActiveChecks(1);");
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Subtitles are assigned only on the first request and are not reassigned on
            // postbacks.
            if (!IsPostBack)
            {
                lblSubTitulo.Text = (string)GetGlobalResourceObject("Resource", "Softwaresummarystation");
                lblSubTituloOne.Text = (string)GetGlobalResourceObject("Resource", "Softwaresummary");
            }
        }

        /// <summary>
        /// Passes isNeedDS = true so the page index is kept and no explicit DataBind happens,
        /// because the grid binds by itself after this event.
        /// </summary>
        protected void grdSoftwaresummarystation_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {

            SearchControl searchControl = new SearchControl();
            string txtsearch = searchControl.Filter_Search((int)ReportName.Software);
            //get a source based on your business rule
            FilterSummaryByStation(txtsearch, (int)ReportName.Software, true);
        }

        /// <summary>
        /// isNeedDS false means a direct call: the grid returns to page 0 and is bound immediately.
        /// isNeedDS true means the call comes from NeedDataSource.
        /// </summary>
        public void FilterSummaryByStation(string txtsearch, int tableId, bool isNeedDS)
        {
            try
            {   //this is to force the grid in causes this event and to refresh throw the pagination
                if (!isNeedDS)
                {
                    grdSoftwaresummarystation.CurrentPageIndex = 0;
                }

                //calculate the init index and end index in the grid
                int init = (grdSoftwaresummarystation.CurrentPageIndex) * grdSoftwaresummarystation.PageSize + 1;
                // Filled by reference with the full row count, which becomes VirtualItemCount so
                // the pager can offer every page while only one page is held.
                int totalRows = 0;
                //instance facade
                ListDataPc listData = new ListDataPc();

                //declare a list of software summary type.
                List<InfoSoftwareSummary1> listFromDB = new List<InfoSoftwareSummary1>();

                //set the data sources to the grid,              
                if (Session["GroupId"] != null)
                    if (int.Parse(Session["GroupId"].ToString()) == -2) //root
                        listFromDB = listData.ListSoftwareSummaryByStation(init, init + grdSoftwaresummarystation.PageSize, "1 = 1", txtsearch, "pcaliasname", tableId, ref totalRows, ((UserInfo)Session["User"]).Id);
                    else //group
                        listFromDB = listData.ListSoftwareSummaryByStation(init, init + grdSoftwaresummarystation.PageSize, "Levelfilter = " + int.Parse(Session["GroupId"].ToString()), txtsearch, "pcaliasname", tableId, ref totalRows, ((UserInfo)Session["User"]).Id);
                else //all
                    listFromDB = listData.ListSoftwareSummaryByStation(init, init + grdSoftwaresummarystation.PageSize, "1 = 1", txtsearch, "pcaliasname", tableId, ref totalRows, ((UserInfo)Session["User"]).Id);

                // With AllowCustomPaging on, the grid shows DataSource as the current page as is
                // and builds its pager from VirtualItemCount instead of the list length.
                grdSoftwaresummarystation.DataSource = listFromDB;
                grdSoftwaresummarystation.VirtualItemCount = totalRows;
                grdSoftwaresummarystation.AllowCustomPaging = true;

                //bind  the datas
                if (!isNeedDS)
                {
                    grdSoftwaresummarystation.DataBind();
                }
                
            }
            catch (Exception)
            {
                // Any failure in the block, such as a GroupId that int.Parse rejects or a missing
                // user in session, ends here with one generic message, and the grid gets no new
                // data source.
                MessageBox.ShowGlobal("UnknowError");
            }
        }

        /// <summary>
        /// Runs for each grid item as it is created but acts only on the pager, replacing its four
        /// captions with global resource texts.
        /// </summary>
        protected void grdSoftwaresummarystation_ItemCreated(object sender, Telerik.WebControls.GridItemEventArgs e)
        {
            if (e.Item is Telerik.WebControls.GridPagerItem)
            {
                Label label = (Label)(e.Item.FindControl("GoToPageLabel"));
                label.Text = (string)GetGlobalResourceObject("Resource", "Changepage");

                LinkButton linkButton = (LinkButton)(e.Item.FindControl("GoToPageLinkButton"));
                linkButton.Text = (string)GetGlobalResourceObject("Resource", "Go");

                Label label1 = (Label)(e.Item.FindControl("ChangePageSizeLabel"));
                label1.Text = (string)GetGlobalResourceObject("Resource", "Recordsperpage");

                LinkButton linkButton1 = (LinkButton)(e.Item.FindControl("ChangePageSizeLinkButton"));
                linkButton1.Text = (string)GetGlobalResourceObject("Resource", "Changepagebuttton");
            }
        }

        /// <summary>
        /// Mirrors the station fetch for the software grid, sorted by "swname". The three branches
        /// differ only in the filter string, and the table id is always ReportName.Software.
        /// </summary>
        protected void grdSoftwaresummary_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            try
            {   //calculate the init index and end index in the grid
                int init = (grdSoftwaresummary.CurrentPageIndex) * grdSoftwaresummary.PageSize + 1;
                int totalRows = 0;
                //instance facade
                ListDataPc listData = new ListDataPc();
                SearchControl searchControl = new SearchControl();
                //declare a list of software summary type.
                List<InfoSoftwareSummary2> listFromDB = new List<InfoSoftwareSummary2>();
                // Search text is taken for the Software report, the same source the station grid
                // uses.
                string txtsearch = searchControl.Filter_Search((int)ReportName.Software);
                //set the data sources to the grid

                if (Session["GroupId"] != null)
                    if (int.Parse(Session["GroupId"].ToString()) == -2) //root
                    {
                        listFromDB = listData.ListSoftwareSummary(init, init + grdSoftwaresummary.PageSize, "1 = 1", txtsearch, "swname", (int)ReportName.Software, ref totalRows, ((UserInfo)Session["User"]).Id);

                        grdSoftwaresummary.DataSource = listFromDB;
                        grdSoftwaresummary.VirtualItemCount = totalRows;
                        grdSoftwaresummary.AllowCustomPaging = true;
                    }
                    else //grupo
                    {
                        listFromDB = listData.ListSoftwareSummary(init, init + grdSoftwaresummary.PageSize, "Levelfilter = " + int.Parse(Session["GroupId"].ToString()), txtsearch, "swname", (int)ReportName.Software, ref totalRows, ((UserInfo)Session["User"]).Id);

                        grdSoftwaresummary.DataSource = listFromDB;
                        grdSoftwaresummary.VirtualItemCount = totalRows;
                        grdSoftwaresummary.AllowCustomPaging = true;

                    }
                else //Todos
                {
                    listFromDB = listData.ListSoftwareSummary(init, init + grdSoftwaresummary.PageSize, "1 = 1", txtsearch, "swname", (int)ReportName.Software, ref totalRows, ((UserInfo)Session["User"]).Id);

                    grdSoftwaresummary.DataSource = listFromDB;
                    grdSoftwaresummary.VirtualItemCount = totalRows;
                    grdSoftwaresummary.AllowCustomPaging = true;
                }
            }
            catch (Exception)
            {
                // A failure here leaves the grid without a new data source and shows the generic
                // error instead.
                MessageBox.ShowGlobal("UnknowError");
            }
        }

        /// <summary>
        /// Same pager caption localization as the station grid, applied to the software grid.
        /// </summary>
        protected void grdSoftwaresummary_ItemCreated(object sender, Telerik.WebControls.GridItemEventArgs e)
        {
            if (e.Item is Telerik.WebControls.GridPagerItem)
            {
                Label label = (Label)(e.Item.FindControl("GoToPageLabel"));
                label.Text = (string)GetGlobalResourceObject("Resource", "Changepage");

                LinkButton linkButton = (LinkButton)(e.Item.FindControl("GoToPageLinkButton"));
                linkButton.Text = (string)GetGlobalResourceObject("Resource", "Go");

                Label label1 = (Label)(e.Item.FindControl("ChangePageSizeLabel"));
                label1.Text = (string)GetGlobalResourceObject("Resource", "Recordsperpage");

                LinkButton linkButton1 = (LinkButton)(e.Item.FindControl("ChangePageSizeLinkButton"));
                linkButton1.Text = (string)GetGlobalResourceObject("Resource", "Changepagebuttton");
            }
        }

        /// <summary>
        /// Records an event log entry for the given action, with start and end both set to the
        /// current time.
        /// </summary>
        private void logApp(int action)
        {
            Controller.ReviewAction(new EventLogInfo() { ActionID = action, FechaInicio = DateTime.Now, FechaFin = DateTime.Now });
        }

        /// <summary>
        /// Stores the selected row's key in Session["StationByRemoteAdmin"] and leaves the session
        /// untouched when no row is selected. It always returns an empty string.
        /// </summary>
        public string loadStation()
        {
            if (grdSoftwaresummarystation.SelectedValue != null)
            {
                Session["StationByRemoteAdmin"] = grdSoftwaresummarystation.SelectedValue.ToString();
            }
            return "";
        }

        /// <summary>
        /// When chkExportList is checked, returns the station grid titled with the caller's
        /// tittle2. Otherwise it returns the software grid titled with its subtitle label's text.
        /// </summary>
        public Telerik.WebControls.RadGrid getGrid(out string tittle, string tittle2)
        {
            tittle = "";
            if (chkExportList.Checked)
            {
                tittle = tittle2;
                return grdSoftwaresummarystation;
            }
            else
            {
                tittle = lblSubTituloOne.Text;
                return grdSoftwaresummary;
            }
        }

        /// <summary>
        /// Compares unique names case-insensitively through ToUpper. The loop does not stop at a
        /// match, so with duplicates the last header wins, and no match returns "".
        /// </summary>
        public string GetDisplayNameSummary(string AliasName)
        {
            string displayName = "";
            if (grdSoftwaresummary != null)
            {
                Telerik.WebControls.GridColumnCollection columnsGrid = grdSoftwaresummary.Columns;
                foreach (Telerik.WebControls.GridColumn column in columnsGrid)
                {
                    if (column.UniqueName.ToUpper() == AliasName.ToUpper())
                    {
                        displayName = column.HeaderText;
                    }
                }
            }
            return displayName;
        }

        /// <summary>
        /// Same lookup as GetDisplayNameSummary, run over the station grid's columns.
        /// </summary>
        public string GetDisplayNameSummaryByStation(string AliasName)
        {
            string displayName = "";
            if (grdSoftwaresummarystation != null)
            {
                Telerik.WebControls.GridColumnCollection columnsGrid = grdSoftwaresummarystation.Columns;
                foreach (Telerik.WebControls.GridColumn column in columnsGrid)
                {
                    if (column.UniqueName.ToUpper() == AliasName.ToUpper())
                    {
                        displayName = column.HeaderText;
                    }
                }
            }
            return displayName;
        }

        /// <summary>
        /// Unlike FilterSummaryByStation, keeps the current page index, takes the table id from the
        /// caller and has no try/catch, so errors reach the caller.
        /// </summary>
        public void FilterSummary(string txtsearch, int tableId)
        {

            ListDataPc listData = new ListDataPc();
            List<InfoSoftwareSummary2> list = new List<InfoSoftwareSummary2>();
            int init = (grdSoftwaresummary.CurrentPageIndex) * grdSoftwaresummary.PageSize + 1;
            int totalRows = 0;
            // Folds the three-way group choice into one condition. Example: GroupId "5" gives
            // "Levelfilter = 5", while "-2" or no GroupId gives "1 = 1".
            list = listData.ListSoftwareSummary(init, init + grdSoftwaresummary.PageSize, Session["GroupId"] != null && int.Parse(Session["GroupId"].ToString()) != -2 ? "Levelfilter = " + int.Parse(Session["GroupId"].ToString()) : "1 = 1", txtsearch, "swname", tableId, ref totalRows, ((UserInfo)Session["User"]).Id);

            grdSoftwaresummary.DataSource = list;
            grdSoftwaresummary.VirtualItemCount = totalRows;
            grdSoftwaresummary.AllowCustomPaging = true;
            // Binds at once because this path is not driven by NeedDataSource.
            grdSoftwaresummary.DataBind();


        }

        /// <summary>
        /// Saves one integer-typed front-end setting for the user, table and field.
        /// UpdateConfigFrontEnd takes tableId before fieldId. A failure is shown as the generic
        /// error.
        /// </summary>
        public void UpdateConfSummary(int userId, int fieldId, int value, int tableId)
        {
            ListDataPc listData = new ListDataPc();
            try
            {
                listData.UpdateConfigFrontEnd(userId, tableId, fieldId, (int)TypeValueEnum.Integer, value);
            }
            catch (Exception)
            {
                MessageBox.ShowGlobal("UnknowError");
            }

        }
        protected void grdSoftwaresummarystation_PageSizeChanged(object source, Telerik.WebControls.GridPageSizeChangedEventArgs e)
        {
            // Going back to page 0 keeps the start index inside the data. Example: with 60 rows,
            // page index 4 at size 10 switched to size 50 would give init 4*50+1 = 201, but the
            // reset gives 1.
            grdSoftwaresummarystation.CurrentPageIndex = 0;
        }
    }


}
