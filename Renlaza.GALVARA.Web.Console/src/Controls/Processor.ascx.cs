/*
 * Lists processors in a Telerik RadGrid that fetches one page of rows at a time from ListDataPc.
 * Custom paging is used, so the grid holds only the current page while VirtualItemCount carries
 * the full total. The grid's NeedDataSource event reads the saved search text from SearchControl
 * and calls Filter. Filter picks a row filter from the pcid query-string value, or else from the
 * StationId and GroupId session entries, and it reads Session["User"] as a UserInfo on every path.
 * Other code can get the grid and its title through getGrid, map column names to header text, keep
 * the selected row's key in session, or save a per-user integer setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Web.Console.App_Code;
using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Common.Resources;
using Renlaza.GALVARA.Common.Objects;
using System.Data.SqlClient;
using Renlaza.Common;
using Renlaza.GALVARA.Common.Enumerators;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    public class Processor : System.Web.UI.UserControl
    {
        protected Label lblTitulo;
        protected Label lblSubTitulo;
        protected RadGrid grdProcessor;

        #region "Properties"

        /// <summary>
        /// Returns the QueryStringID
        /// </summary>
        /// <value>The project id.</value>
        private int pcID
        {
            get
            {
                // Yields -1 when there is no query string or no pcid key, and Filter treats -1 as
                // no processor chosen. A pcid that is not a valid integer makes Int32.Parse throw.
                Int32 id = -1;

                QueryString qString = QueryString.FromCurrent();

                if (qString != null)
                {
                    if (qString.GetValue("pcid") != null)
                    {
                        // Get id from query string.
                        id = Int32.Parse(qString.GetValue("pcid"));
                    }
                    else
                    {
                        id = -1;
                    }
                }
                else
                {
                    id = -1;
                }
                return id;
            }
            set
            {
                pcID = value;
            }
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {


            if (!IsPostBack)
            {
                // The localized subtitle is set only on the first request, not on postbacks.
                this.lblSubTitulo.Text = (string)System.Web.HttpContext.GetGlobalResourceObject("Resource", "List");
            }

        }

        /// <summary>
        /// Dataings the bind.
        /// </summary>
        public override void DataBind()
        {
            // Raises DataBinding for this control, then Rebind makes the grid fire NeedDataSource,
            // which refills it through Filter.
            OnDataBinding(EventArgs.Empty);
            this.grdProcessor.Rebind();
        }

        protected void grdProcessor_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            SearchControl searchControl = new SearchControl();
            // Gets the search text saved for the Processor report. Passing true tells Filter to
            // leave the page index and binding to the grid, which is already binding during this
            // event.
            string txtsrch = searchControl.Filter_Search((int)ReportName.Processor);
            this.Filter(txtsrch,(int)ReportName.Processor,true);
        }


        /// <summary>
        /// Filters the specified txtsearch.
        /// </summary>
        /// <param name="txtsearch">The txtsearch.</param>
        public void Filter(string txtsearch, int tableId, bool isNeedDS)
        {
            try
            {
                // A direct search call (isNeedDS false) goes back to the first page, so a smaller
                // result set is not shown at an out-of-range page.
                if (!isNeedDS)
                    this.grdProcessor.CurrentPageIndex = 0;

                // Gives the 1-based first row of the current page. For example, with PageSize 10
                // and page index 2, the start is 21 and the end bound passed is 31.
                int minimumRowsIndex = (this.grdProcessor.CurrentPageIndex * this.grdProcessor.PageSize) + 1;
                int totalRecords = 0;
                ListDataPc listData = new ListDataPc();
                List<InfoProcessor> processors= new List<InfoProcessor>();

                // Filter precedence: a pcid in the query string wins, then StationId in session,
                // then GroupId. A GroupId of -2 means no restriction ("1 = 1"), and any other
                // GroupId filters on Levelfilter.
                if (this.pcID == -1)
                {
                    if (this.Session["StationId"] != null)
                    {
                        processors = listData.ListProcessor(minimumRowsIndex, (minimumRowsIndex + this.grdProcessor.PageSize), "pcid = " + int.Parse(this.Session["StationId"].ToString()), txtsearch, "pcid", tableId, ref totalRecords, ((UserInfo)Session["User"]).Id);
                    }
                    else if (this.Session["GroupId"] != null)
                    {
                        if (int.Parse(this.Session["GroupId"].ToString()) == -2)
                        {
                            processors = listData.ListProcessor(minimumRowsIndex, (minimumRowsIndex + this.grdProcessor.PageSize), "1 = 1", txtsearch, "pcid", tableId, ref totalRecords, ((UserInfo)Session["User"]).Id);
                        }
                        else
                        {
                            processors = listData.ListProcessor(minimumRowsIndex, (minimumRowsIndex + this.grdProcessor.PageSize), "Levelfilter = " + int.Parse(this.Session["GroupId"].ToString()), txtsearch, "pcid", tableId, ref totalRecords, ((UserInfo)Session["User"]).Id);
                        }
                    }
                    else
                    {
                        // With neither session key set, GroupId is stored as -1, so later requests
                        // take the GroupId branch, and this listing filters on Levelfilter = -1.
                        this.Session["GroupId"] = -1;
                        processors = listData.ListProcessor(minimumRowsIndex, (minimumRowsIndex + this.grdProcessor.PageSize), "Levelfilter = " + int.Parse(this.Session["GroupId"].ToString()), txtsearch, "pcid", tableId, ref totalRecords, ((UserInfo)Session["User"]).Id);
                    }
                }
                else
                {
                    processors = listData.ListProcessor(minimumRowsIndex, (minimumRowsIndex + this.grdProcessor.PageSize), "pcid = " + this.pcID + "", txtsearch, "pcid", tableId, ref totalRecords, ((UserInfo)Session["User"]).Id);
                }

                this.grdProcessor.DataSource = processors;
                // ListProcessor fills totalRecords through ref. With AllowCustomPaging,
                // VirtualItemCount lets the pager show every page even though only one page of
                // rows is bound.
                this.grdProcessor.VirtualItemCount = totalRecords;
                this.grdProcessor.AllowCustomPaging = true;

                // During NeedDataSource the grid binds itself after the event, so an explicit
                // DataBind is only needed when Filter is called directly.
                if (!isNeedDS)
                    this.grdProcessor.DataBind();
            }
            catch (Exception)
            {
                // Any exception here is reported only through a generic global message. This
                // includes a missing or non-numeric session value or a missing user entry.
                MessageBox.ShowGlobal("UnknowError");
            }
        }

        protected void grdProcessor_ItemCreated(object sender, GridItemEventArgs e)
        {
            // Localizes the four named controls of the pager template each time a pager item is
            // created. Each lookup expects the control to exist, since a null result would throw
            // on the Text assignment.
            if (e.Item is GridPagerItem)
            {
                Label GoToPageLabel = (Label)e.Item.FindControl("GoToPageLabel");
                GoToPageLabel.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Changepage");

                LinkButton GoToPageLinkButton = (LinkButton)e.Item.FindControl("GoToPageLinkButton");
                GoToPageLinkButton.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Go");

                Label ChangePageSizeLabel = (Label)e.Item.FindControl("ChangePageSizeLabel");
                ChangePageSizeLabel.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Recordsperpage"); ;

                LinkButton ChangePageSizeLinkButton = (LinkButton)e.Item.FindControl("ChangePageSizeLinkButton");
                ChangePageSizeLinkButton.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Changepagebuttton"); ;
            }
        }

        /// <summary>
        /// Logs the app.
        /// </summary>
        /// <param name="action">The action.</param>
        private void logApp(int action)
        {
            // Start and end times are both taken from DateTime.Now when the event info is built.
            Controller.ReviewAction(new EventLogInfo()
            {
                ActionID = action,
                FechaInicio = DateTime.Now,
                FechaFin = DateTime.Now
            });
        }


#pragma warning restore 1591

        /// <summary>
        /// Loads the station.
        /// </summary>
        public string loadStation()
        {
            //validate  Station id

            if (this.grdProcessor.SelectedValue != null)
            {
                // Keeps the selected row's key in session. With no selection the session entry is
                // left as it was, and the method always returns an empty string.
                Session["StationByRemoteAdmin"] = this.grdProcessor.SelectedValue.ToString();
            }
            return "";
        }

        /// <summary>
        /// Gets the grid.
        /// </summary>
        /// <param name="tittle">The tittle.</param>
        /// <returns>returns Grid</returns>
        public RadGrid getGrid(out string tittle)
        {
            // The title label's text is returned alongside the grid through the out parameter.
            tittle = this.lblTitulo.Text;
            return this.grdProcessor;
        }

        /// <summary>
        /// Gets DisplayName for field without alias
        /// </summary>
        /// <param name="AliasName">Alias Name.</param>
        /// <returns>String.</returns>
        public string GetDisplayName(string AliasName)
        {
            string AliasDisplayName = "";

            //Obtiene las columnas del grid.
            if (grdProcessor != null)
            {
                GridColumnCollection col = grdProcessor.Columns;

                // Comparison is case-insensitive through ToUpper, and the loop keeps scanning, so
                // if several columns match, the last one's header wins. No match returns an empty
                // string.
                foreach (GridColumn item in col)
                {
                    if (item.UniqueName.ToUpper() == AliasName.ToUpper())
                    {
                        AliasDisplayName = item.HeaderText;
                    }
                }
            }

            return AliasDisplayName;
        }

        /// <summary>
        /// Updates the conf.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="fieldId">The field id.</param>
        public void UpdateConf(int userId, int fieldId, int value, int tableId)
        {
            ListDataPc listData = new ListDataPc();
            try
            {
                // Stores the value tagged as an integer type for the given user, table and field.
                // The call passes tableId before fieldId, which is a different order from this
                // method's parameters.
                listData.UpdateConfigFrontEnd(userId, tableId, fieldId, (int)TypeValueEnum.Integer, value);
            }
            catch
            {
                MessageBox.ShowGlobal("UnknowError");
            }
        }       
        protected void grdProcessor_PageSizeChanged(object source, GridPageSizeChangedEventArgs e)
        {
            // Returns to the first page after a page-size change, since the old index may exceed
            // the new page count.
            this.grdProcessor.CurrentPageIndex = 0;
        }
    }
}
