/*
 * Shows a paged list of registered-software records in a Telerik RadGrid, fetching one page at a
 * time from ListDataPc.ListRegisteredSoftware. Rows are picked by a pcid in the query string when
 * present, otherwise by StationId or GroupId held in session, and every fetch also passes the
 * session user's id. The grid asks for data through its NeedDataSource event, which calls Filter
 * with the saved search text. An outside search can call Filter directly to go back to page one
 * and bind at once. Other helpers expose the grid, map column names to header text, store a
 * per-user setting and keep the selected row's key in session.
 */
#region

using System;
using System.Collections.Generic;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Enumerators;
using Renlaza.GALVARA.Web.Console.App_Code;
using Renlaza.Common.Entities;
using Telerik.WebControls;
using System.Web;
using System.Web.UI.WebControls;

#endregion

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    ///     Control que se encarga de mostrar el grid relacionado con el software registrado de los equipos
    /// </summary>
    public class RegisteredSoftware : System.Web.UI.UserControl
    {
        protected Label lblTitulo;
        protected Label lblSubTitulo;
        protected RadGrid grdRegisteredSoftware;

        #region Propiedades

        /// <summary>
        /// Reads pcid from the current query string and gives -1 when the query string or the key
        /// is absent. A value that is not an integer makes int.Parse throw; inside Filter that
        /// exception is caught. Filter treats -1 as the signal to fall back to session values.
        /// </summary>
        private int pcID
        {
            get
            {
                var pcid = -1;
                QueryString qstr = QueryString.FromCurrent();
                if (qstr != null)
                {
                    if (qstr.GetValue("pcid") != null)
                    {
                        pcid = int.Parse(qstr.GetValue("pcid"));
                    }
                    else
                    {
                        pcid = -1;
                    }
                }
                else
                {
                    pcid = -1;
                }
                return pcid;
            }
            set { pcID = value; }
        }

        #endregion

        /// <summary>
        ///     Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="System.EventArgs" /> instance containing the event data. </param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Sets the subtitle text only on the first request; postbacks do not set it again
            // here.
            if (!IsPostBack)
            {
                lblSubTitulo.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "List");
            }
        }

        /// <summary>
        ///     Binds a data source to the invoked server control and all its child controls.
        /// </summary>
        public override void DataBind()
        {
            // Raises this control's DataBinding event, then makes the grid rebind. Rebinding fires
            // NeedDataSource, so Filter runs again with the stored search text.
            base.OnDataBinding(EventArgs.Empty);
            this.grdRegisteredSoftware.Rebind();
        }

        /// <summary>
        ///     Handles the NeedDataSource event of the grdRegisteredSoftware control.
        /// </summary>
        /// <param name="source"> The source of the event. </param>
        /// <param name="e"> The <see cref="GridNeedDataSourceEventArgs" /> instance containing the event data. </param>
        protected void grdRegisteredSoftware_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            var objSearchControl = new SearchControl();
            // Takes the search text saved for this report, so each rebind reuses the last search.
            string strFilterValue = objSearchControl.Filter_Search((int)ReportName.RegisteredSoftware);

            // Passing true makes Filter keep the current page index and skip DataBind, because the
            // grid binds by itself once this event returns.
            Filter(strFilterValue, (int)ReportName.RegisteredSoftware, true);
        }

        /// <summary>
        /// Filters the specified string filter.
        /// </summary>
        /// <param name="txtsearch">string Text</param>
        /// <param name="tableId"> Table Id </param>
        /// <param name="isNeedDS"> if need DataSource </param>
        public void Filter(string txtsearch, int tableId, bool isNeedDS)
        {
            try
            {
                // A search started from outside always begins at the first page. Calls from
                // NeedDataSource keep the page the user asked for.
                if (!isNeedDS)
                {
                    grdRegisteredSoftware.CurrentPageIndex = 0;
                }

                // First row number of the current page, counted from 1. Page index 2 with 10 rows
                // per page gives 21, and the end value passed below is then 31.
                int pageNumberBegin = grdRegisteredSoftware.CurrentPageIndex * grdRegisteredSoftware.PageSize + 1;

                int totalRows = 0;

                var dsData = new ListDataPc();

                List<InfoRegisteredSoftware> registeredSoftware = new List<InfoRegisteredSoftware>();


                // The row condition is chosen in this order: pcid from the query string, then
                // StationId in session, then GroupId in session, and finally a GroupId of -1 that
                // this method stores itself. A missing User entry in session throws and is caught
                // below.
                if (pcID == -1)
                {
                    if (Session["StationId"] != null)
                    {
                        registeredSoftware = dsData.ListRegisteredSoftware(
                            pageNumberBegin,
                            pageNumberBegin + grdRegisteredSoftware.PageSize,
                            "pcid = " + int.Parse(Session["StationId"].ToString()),
                            txtsearch,
                            "pcid",
                            tableId,
                            ref totalRows,
                            ((UserInfo)this.Session["User"]).Id);
                    }
                    else if (Session["GroupId"] != null)
                    {
                        // A GroupId of -2 sends the always-true condition "1 = 1" in place of a
                        // Levelfilter value.
                        if (int.Parse(Session["GroupId"].ToString()) == -2)
                        {
                            registeredSoftware = dsData.ListRegisteredSoftware(
                                pageNumberBegin,
                                pageNumberBegin + grdRegisteredSoftware.PageSize,
                                "1 = 1",
                                txtsearch,
                                "pcid",
                                tableId,
                                ref totalRows,
                                ((UserInfo)this.Session["User"]).Id);
                        }
                        else
                        {
                            registeredSoftware = dsData.ListRegisteredSoftware(
                                pageNumberBegin,
                                pageNumberBegin + grdRegisteredSoftware.PageSize,
                                                           "Levelfilter = " + int.Parse(Session["GroupId"].ToString()),
                                                           txtsearch,
                                                           "pcid",
                                                           tableId,
                                                           ref totalRows,
                                 ((UserInfo)this.Session["User"]).Id);
                        }
                    }
                    else
                    {
                        // Storing -1 here makes later requests take the GroupId branch above, with
                        // the condition "Levelfilter = -1".
                        Session["GroupId"] = -1;

                        registeredSoftware = dsData.ListRegisteredSoftware(
                            pageNumberBegin,
                            pageNumberBegin + grdRegisteredSoftware.PageSize,
                            "Levelfilter = " + int.Parse(Session["GroupId"].ToString()),
                            txtsearch,
                            "pcid",
                            tableId,
                            ref totalRows,
                            ((UserInfo)this.Session["User"]).Id);
                    }
                }
                else
                {
                    registeredSoftware = dsData.ListRegisteredSoftware(
                        pageNumberBegin,
                        pageNumberBegin + grdRegisteredSoftware.PageSize,
                        "pcid = " + pcID,
                        txtsearch,
                        "pcid",
                        tableId,
                        ref totalRows,
                        ((UserInfo)this.Session["User"]).Id);
                }


                grdRegisteredSoftware.DataSource = registeredSoftware;
                // With custom paging the grid holds only the fetched page but builds its pager
                // from totalRows, which the data call fills through the ref argument.
                grdRegisteredSoftware.VirtualItemCount = totalRows;
                grdRegisteredSoftware.AllowCustomPaging = true;

                // Only direct calls bind here; on the NeedDataSource path the grid binds on its
                // own.
                if (!isNeedDS)
                {
                    grdRegisteredSoftware.DataBind();
                }
            }
            catch (Exception)
            {
                // Any failure, such as a bad pcid, a bad session value, a missing user or an error
                // in the data call, ends with the generic error message and nothing else.
                MessageBox.ShowGlobal("UnknowError");
            }
        }

        /// <summary>
        ///     Handles the ItemCreated event of the grdRegisteredSoftware control.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">GridItemEventArgs e</param>
        protected void grdRegisteredSoftware_ItemCreated(object sender, GridItemEventArgs e)
        {
            // Only pager items are changed. The four pager controls are found by ID and get their
            // texts from the global Resource file; a pager without one of these IDs makes the cast
            // null and the next line throw.
            if (e.Item is GridPagerItem)
            {
                var label = (Label)e.Item.FindControl("GoToPageLabel");
                label.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Changepage");

                var linkButton = (LinkButton)e.Item.FindControl("GoToPageLinkButton");
                linkButton.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Go");

                var changePageSizeLabel = (Label)e.Item.FindControl("ChangePageSizeLabel");
                changePageSizeLabel.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Recordsperpage");

                var buttonChangePageSizeLinkButton = (LinkButton)e.Item.FindControl("ChangePageSizeLinkButton");
                buttonChangePageSizeLinkButton.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Changepagebuttton");                
            }
        }

        /// <summary>
        /// Logs the app.
        /// </summary>
        /// <param name="action"> id de la acción</param>
        private void logApp(int action)
        {
            // Builds a log entry whose start and end are both the current time and hands it to
            // Controller.ReviewAction.
            EventLogInfo itemLog = new EventLogInfo();
            itemLog.ActionID = action;
            itemLog.FechaInicio = DateTime.Now;
            itemLog.FechaFin = DateTime.Now;

            Controller.ReviewAction(itemLog);
        }

        public string loadStation()
        {
            // When a row is selected, its key is stored in session under StationByRemoteAdmin. The
            // method returns an empty string in every case.
            if (grdRegisteredSoftware.SelectedValue != null)
            {
                Session["StationByRemoteAdmin"] = grdRegisteredSoftware.SelectedValue.ToString();
            }

            return "";
        }

        public RadGrid getGrid(out string tittle)
        {
            // Returns the live grid control itself, and passes the title label's text out through
            // the out parameter.
            tittle = lblTitulo.Text;
            return grdRegisteredSoftware;
        }

        public string GetDisplayName(string AliasName)
        {
            string strHeaderName = "";

            if (grdRegisteredSoftware != null)
            {
                GridColumnCollection columnCollection = grdRegisteredSoftware.Columns;
                foreach (GridColumn col in columnCollection)
                {
                    // Compares UniqueName without regard to case. The loop does not stop at a
                    // match, so with several matches the last header wins. No match, or a null
                    // grid, gives an empty string, and a null AliasName throws.
                    if (col.UniqueName.ToUpper() == AliasName.ToUpper())
                    {
                        strHeaderName = col.HeaderText;
                    }
                }
            }

            return strHeaderName;

        }

        public void UpdateConf(int userId, int fieldId, int value, int tableId)
        {
            var dsData = new ListDataPc();
            try
            {
                // Saves value as an integer setting for this user, table and field. The call takes
                // tableId before fieldId, the reverse of this method's parameter order.
                dsData.UpdateConfigFrontEnd(userId, tableId, fieldId, (int)TypeValueEnum.Integer, value);
            }
            catch (Exception)
            {
                MessageBox.ShowGlobal("UnknowError");
            }
        }

        protected void grdRegisteredSoftware_PageSizeChanged(object source, GridPageSizeChangedEventArgs e)
        {
            // Returns to the first page whenever the page size changes. For example, index 4 at 10
            // rows per page over 50 rows would not exist at 50 rows per page.
            grdRegisteredSoftware.CurrentPageIndex = 0;
        }       
    }
}
