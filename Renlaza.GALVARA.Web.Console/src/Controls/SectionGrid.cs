using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;
using Renlaza.GALVARA.Web.Console.App_Code;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// A section of the main page: a paged grid of the inventory rows of the chosen station or group, listed by
    /// the subclass's ListDataPc lister.
    /// </summary>
    public abstract class SectionGrid : UserControl
    {
        #region Variables

        protected Label lblTitulo;
        protected Label lblSubTitulo;

        /// <summary>
        /// Rows firstRow to lastRow of the section under the condition and search text, with their total.
        /// </summary>
        protected delegate IList Lister(ListDataPc data, int firstRow, int lastRow, string condition, string search, int tableId, out int totalRows, int userId);

        private readonly Lister list;
        private readonly ReportName table;

        /// <param name="table">the section's table (its search text and column configuration go by it)</param>
        /// <param name="list">the section's ListDataPc lister</param>
        protected SectionGrid(ReportName table, Lister list)
        {
            this.table = table;
            this.list = list;
        }

        #endregion

        #region Members of the subclass

        /// <summary>
        /// The section's grid.
        /// </summary>
        protected abstract RadGrid Grid { get; }

        /// <summary>
        /// The section's table.
        /// </summary>
        protected virtual int TableId
        {
            get { return (int)table; }
        }

        #endregion

        #region Events

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Grid.NeedDataSource += delegate { Filter(new SearchControl().Filter_Search(TableId), TableId, true); };
            Grid.ItemCreated += Grid_ItemCreated;
            Grid.PageSizeChanged += delegate { Grid.CurrentPageIndex = 0; };
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                lblSubTitulo.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "List");
            }
        }

        /// <summary>
        /// Pager texts.
        /// </summary>
        private void Grid_ItemCreated(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridPagerItem)
            {
                ((Label)e.Item.FindControl("GoToPageLabel")).Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Changepage");
                ((LinkButton)e.Item.FindControl("GoToPageLinkButton")).Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Go");
                ((Label)e.Item.FindControl("ChangePageSizeLabel")).Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Recordsperpage");
                ((LinkButton)e.Item.FindControl("ChangePageSizeLinkButton")).Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Changepagebuttton");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reloads the rows.
        /// </summary>
        public override void DataBind()
        {
            base.OnDataBinding(EventArgs.Empty);
            Grid.Rebind();
        }

        /// <summary>
        /// The chosen station: pcid of the address, else Session["StationId"]; null when a group is chosen.
        /// </summary>
        public static int? ChosenStation()
        {
            QueryString qs = QueryString.FromCurrent();
            object station = qs != null && qs.GetValue("pcid") != null ? qs.GetValue("pcid") : HttpContext.Current.Session["StationId"];
            return station == null ? (int?)null : Convert.ToInt32(station);
        }

        /// <summary>
        /// Lists the rows of the chosen station (ChosenStation) or of the group (Session["GroupId"]; -2 all).
        /// </summary>
        /// <param name="txtsearch">search text</param>
        /// <param name="tableId">table of the search</param>
        /// <param name="isNeedDS">called from NeedDataSource (else: first page, and bind)</param>
        public void Filter(string txtsearch, int tableId, bool isNeedDS)
        {
            try
            {
                if (!isNeedDS)
                {
                    Grid.CurrentPageIndex = 0;
                }
                int pageFrom = Grid.CurrentPageIndex * Grid.PageSize + 1, totalRows;
                string condition;
                int? station = ChosenStation();
                if (station != null)
                {
                    condition = "pcid = " + station;
                }
                else if (Session["GroupId"] == null)
                {
                    Session["GroupId"] = -1;
                    condition = "Levelfilter = -1";
                }
                else
                {
                    int groupId = int.Parse(Session["GroupId"].ToString());
                    condition = groupId == -2 ? "1 = 1" : "Levelfilter = " + groupId;
                }
                Grid.DataSource = list(new ListDataPc(), pageFrom, pageFrom + Grid.PageSize, condition, txtsearch, tableId, out totalRows, ((UserInfo)Session["User"]).Id);
                Grid.VirtualItemCount = totalRows;
                Grid.AllowCustomPaging = true;
                if (!isNeedDS)
                {
                    Grid.DataBind();
                }
            }
            catch (Exception)
            {
                MessageBox.ShowGlobal("UnknowError");
            }
        }

        /// <summary>
        /// Puts the selected row's station in Session["StationByRemoteAdmin"].
        /// </summary>
        public string loadStation()
        {
            if (Grid.SelectedValue != null)
            {
                Session["StationByRemoteAdmin"] = Grid.SelectedValue.ToString();
            }
            return "";
        }

        public RadGrid getGrid(out string tittle)
        {
            tittle = lblTitulo.Text;
            return Grid;
        }

        /// <summary>
        /// Whether the main page shows the general search with this section.
        /// </summary>
        public virtual bool hideSearchControl()
        {
            return true;
        }

        /// <summary>
        /// Saves whether the user sees a column (value 1 shown, 0 hidden).
        /// </summary>
        public void UpdateConf(int userId, int fieldId, int value, int tableId)
        {
            try
            {
                new ListDataPc().UpdateConfigFrontEnd(userId, tableId, fieldId, (int)TypeValueEnum.Integer, value);
            }
            catch (Exception)
            {
                MessageBox.ShowGlobal("UnknowError");
            }
        }

        #endregion
    }
}
