// Stands in for Telerik RadControls (Telerik.WebControls): RadGrid, its table view, columns, items and events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    #region Events

    public delegate void GridNeedDataSourceEventHandler(object source, GridNeedDataSourceEventArgs e);
    public delegate void GridItemEventHandler(object sender, GridItemEventArgs e);
    public delegate void GridPageChangedEventHandler(object source, GridPageChangedEventArgs e);
    public delegate void GridPageSizeChangedEventHandler(object source, GridPageSizeChangedEventArgs e);

    /// <summary>
    /// Raised when the grid needs its DataSource.
    /// </summary>
    public class GridNeedDataSourceEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Carries the item that was created or bound.
    /// </summary>
    public class GridItemEventArgs : EventArgs
    {
        public GridItemEventArgs(GridItem item) { Item = item; }

        public GridItem Item { get; private set; }
    }

    /// <summary>
    /// Carries the page that the pager asked for.
    /// </summary>
    public class GridPageChangedEventArgs : EventArgs
    {
        public GridPageChangedEventArgs(int newPageIndex) { NewPageIndex = newPageIndex; }

        public int NewPageIndex { get; private set; }
    }

    /// <summary>
    /// Carries the page size that the pager asked for.
    /// </summary>
    public class GridPageSizeChangedEventArgs : EventArgs
    {
        public GridPageSizeChangedEventArgs(int newPageSize) { NewPageSize = newPageSize; }

        public int NewPageSize { get; private set; }
    }

    #endregion

    #region Columns

    /// <summary>
    /// A declared column; its cells are found by UniqueName.
    /// </summary>
    public abstract class GridColumn
    {
        private string uniqueName;

        protected GridColumn() { Visible = true; }

        /// <summary>Name of the column's cells (defaults to DataField).</summary>
        public string UniqueName
        {
            get { return string.IsNullOrEmpty(uniqueName) ? DataField ?? "" : uniqueName; }
            set { uniqueName = value; }
        }

        public string HeaderText { get; set; }

        public string DataField { get; set; }

        public bool Visible { get; set; }

        /// <summary>Fills a new cell (at binding and when rebuilt from view state).</summary>
        internal virtual void InitCell(TableCell cell) { }

        /// <summary>Puts the row's value into the cell.</summary>
        internal virtual void BindCell(TableCell cell, object row) { }
    }

    /// <summary>
    /// A column showing DataField as text (empty values as &amp;nbsp;).
    /// </summary>
    public class GridBoundColumn : GridColumn
    {
        public string DataFormatString { get; set; }

        internal override void BindCell(TableCell cell, object row)
        {
            object value = RadUtil.Eval(row, DataField);
            string text = string.IsNullOrEmpty(DataFormatString) ? RadUtil.Text(value) : string.Format(DataFormatString, value);
            cell.Text = text.Length == 0 ? "&nbsp;" : text;
        }
    }

    /// <summary>
    /// A column showing a boolean DataField as a read-only check box (the cell's Controls[0]).
    /// </summary>
    public class GridCheckBoxColumn : GridColumn
    {
        internal override void InitCell(TableCell cell)
        {
            cell.Controls.Add(new CheckBox { Enabled = false });
        }

        internal override void BindCell(TableCell cell, object row)
        {
            string text = RadUtil.Text(RadUtil.Eval(row, DataField));
            ((CheckBox)cell.Controls[0]).Checked = text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// A column whose cells hold an instance of ItemTemplate (data binding expressions see the GridItem).
    /// </summary>
    public class GridTemplateColumn : GridColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem))]
        public ITemplate ItemTemplate { get; set; }

        internal override void InitCell(TableCell cell)
        {
            if (ItemTemplate != null)
            {
                ItemTemplate.InstantiateIn(cell);
            }
        }
    }

    /// <summary>
    /// A column of check boxes that select rows.
    /// </summary>
    public class GridClientSelectColumn : GridColumn
    {
    }

    /// <summary>
    /// The declared columns, in markup order.
    /// </summary>
    public class GridColumnCollection : List<GridColumn>
    {
        internal int IndexOf(string uniqueName)
        {
            return FindIndex(c => string.Equals(c.UniqueName, uniqueName, StringComparison.OrdinalIgnoreCase));
        }
    }

    #endregion

    #region Items

    public enum GridItemType
    {
        Header,
        Item,
        AlternatingItem,
        Pager
    }

    /// <summary>
    /// A row of the grid: one cell per declared column (hidden ones too).
    /// </summary>
    public class GridItem : TableRow, INamingContainer, IDataItemContainer
    {
        internal GridItem(GridTableView owner, GridItemType itemType, int itemIndex)
        {
            OwnerTableView = owner;
            ItemType = itemType;
            ItemIndex = itemIndex;
        }

        public GridItemType ItemType { get; private set; }

        /// <summary>The bound row (null when the item was rebuilt from view state).</summary>
        public object DataItem { get; set; }

        public int ItemIndex { get; private set; }

        public GridTableView OwnerTableView { get; private set; }

        public bool Selected
        {
            get { return OwnerTableView.OwnerGrid.IsSelected(ItemIndex); }
            set { OwnerTableView.OwnerGrid.SetSelected(ItemIndex, value); }
        }

        int IDataItemContainer.DataItemIndex { get { return ItemIndex; } }

        int IDataItemContainer.DisplayIndex { get { return ItemIndex; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            OwnerTableView.OwnerGrid.AddRowAttributes(writer, this);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            OwnerTableView.OwnerGrid.RenderRow(writer, this);
        }

        internal void RenderCells(HtmlTextWriter writer)
        {
            base.RenderContents(writer);
        }
    }

    /// <summary>
    /// A row whose cells are reached by column UniqueName.
    /// </summary>
    public class GridEditableItem : GridItem
    {
        internal GridEditableItem(GridTableView owner, GridItemType itemType, int itemIndex) : base(owner, itemType, itemIndex) { }

        public TableCell this[string uniqueName]
        {
            get
            {
                int index = OwnerTableView.Columns.IndexOf(uniqueName);
                if (index < 0)
                {
                    throw new ArgumentException("The grid has no column with UniqueName '" + uniqueName + "'.");
                }
                return Cells[index];
            }
        }

        /// <summary>The row's data keys as {Name:"value",...}.</summary>
        public string KeyValues
        {
            get
            {
                Hashtable keys = OwnerTableView.DataKeyValues[ItemIndex];
                return "{" + string.Join(",", OwnerTableView.DataKeyNames.Select(n => n + ":\"" + keys[n] + "\"")) + "}";
            }
        }
    }

    /// <summary>
    /// A data row.
    /// </summary>
    public class GridDataItem : GridEditableItem
    {
        internal GridDataItem(GridTableView owner, int itemIndex)
            : base(owner, itemIndex % 2 == 0 ? GridItemType.Item : GridItemType.AlternatingItem, itemIndex) { }
    }

    /// <summary>
    /// The pager row (advanced pager: page links, go-to-page and page-size boxes).
    /// </summary>
    public class GridPagerItem : GridItem
    {
        internal GridPagerItem(GridTableView owner) : base(owner, GridItemType.Pager, -1) { }
    }

    /// <summary>
    /// The data rows of the current page; a string index is an item index ("0").
    /// </summary>
    public class GridDataItemCollection : List<GridDataItem>
    {
        public GridDataItem this[string index]
        {
            get { return this[int.Parse(index)]; }
        }
    }

    #endregion

    #region Table view

    /// <summary>
    /// The grid's table: columns, data keys, items and export.
    /// </summary>
    public class GridTableView
    {
        public GridTableView()
        {
            Columns = new GridColumnCollection();
            DataKeyNames = new string[0];
            SortExpressions = new ArrayList();
            GroupByExpressions = new ArrayList();
        }

        public RadGrid OwnerGrid { get; internal set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridColumnCollection Columns { get; private set; }

        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataKeyNames { get; set; }

        public GridDataItemCollection Items
        {
            get { return OwnerGrid.Items; }
        }

        /// <summary>One table of DataKeyNames to values per item, by ItemIndex.</summary>
        public Hashtable[] DataKeyValues
        {
            get { return OwnerGrid.Keys.Cast<Hashtable>().ToArray(); }
        }

        /// <summary>No sorting in the stand-in: stays empty.</summary>
        public ArrayList SortExpressions { get; private set; }

        /// <summary>No grouping in the stand-in: stays empty.</summary>
        public ArrayList GroupByExpressions { get; private set; }

        public void ExportToWord() { GridExporter.Export(OwnerGrid, "doc"); }

        public void ExportToExcel() { GridExporter.Export(OwnerGrid, "xls"); }

        public void ExportToPdf() { GridExporter.Export(OwnerGrid, "pdf"); }

        public void ExportToCSV() { GridExporter.Export(OwnerGrid, "csv"); }
    }

    #endregion

    /// <summary>
    /// A data grid rendered as an HTML table, with paging, row selection and export.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadGrid : RadContainerControl, INamingContainer, IPostBackEventHandler, IPostBackDataHandler
    {
        #region Fields

        private const string StyleSheet = ".RadGrid table{border-collapse:collapse;width:100%}.RadGrid th,.RadGrid td{border:1px solid #bbb;padding:2px 4px;font-size:12px}"
            + ".RadGrid th{background:#dde4ee;text-align:left}.RadGrid tr.rgAlt td{background:#f4f6f9}.RadGrid tr[data-i]{cursor:pointer}"
            + ".RadGrid tr.rgSel td{background:#b9d1ee}.RadGrid tr.rgPager td{background:#eee}.RadGrid tr.rgPager a{margin:0 2px}";

        private const string Functions =
@"function rgSet(g, s) {
    document.getElementById(g + '_sel').value = s.join(',');
    var rows = document.getElementById(g).getElementsByTagName('tr');
    for (var i = 0; i < rows.length; i++) {
        var k = rows[i].getAttribute('data-i');
        if (k === null) continue;
        var on = s.indexOf(k) >= 0, box = rows[i].querySelector('input.rgChk');
        rows[i].className = rows[i].className.replace(/ ?rgSel/g, '') + (on ? ' rgSel' : '');
        if (box) box.checked = on;
    }
}
function rgClick(tr, ev, g, u, multi, post) {
    var t = ev.target || ev.srcElement, k = tr.getAttribute('data-i'), h = document.getElementById(g + '_sel');
    var s = h.value ? h.value.split(',') : [], j = s.indexOf(k);
    if (t.className == 'rgChk') { if (!multi) s = []; else if (j >= 0) s.splice(j, 1); if (t.checked) s.push(k); }
    else if (t.closest && t.closest('a,input,select,textarea,button')) return;
    else if (multi && ev.ctrlKey) { if (j >= 0) s.splice(j, 1); else s.push(k); }
    else s = [k];
    rgSet(g, s);
    if (post) __doPostBack(u, 'RowClick');
}
function rgAll(g, on) {
    var s = [], rows = document.getElementById(g).getElementsByTagName('tr');
    for (var i = 0; i < rows.length && on; i++) if (rows[i].getAttribute('data-i') !== null) s.push(rows[i].getAttribute('data-i'));
    rgSet(g, s);
}";

        private readonly GridDataItemCollection items = new GridDataItemCollection();
        private GridTableView masterTableView;
        private bool bound;
        private bool exportAll;

        #endregion

        public RadGrid()
        {
            MasterTableView = new GridTableView();
            ExportSettings = new GridExportSettings();
        }

        #region Properties

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridTableView MasterTableView
        {
            get { return masterTableView; }
            set
            {
                masterTableView = value;
                value.OwnerGrid = this;
            }
        }

        public GridColumnCollection Columns
        {
            get { return MasterTableView.Columns; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridExportSettings ExportSettings { get; set; }

        [Browsable(false)]
        public object DataSource { get; set; }

        public bool AllowPaging
        {
            get { return Get("AllowPaging", false); }
            set { ViewState["AllowPaging"] = value; }
        }

        /// <summary>With custom paging the DataSource holds the current page only and VirtualItemCount counts all rows.</summary>
        public bool AllowCustomPaging
        {
            get { return Get("AllowCustomPaging", false); }
            set { ViewState["AllowCustomPaging"] = value; }
        }

        public int VirtualItemCount
        {
            get { return Get("VirtualItemCount", 0); }
            set { ViewState["VirtualItemCount"] = value; }
        }

        public int CurrentPageIndex
        {
            get { return Get("CurrentPageIndex", 0); }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public int PageSize
        {
            get { return Get("PageSize", 10); }
            set { ViewState["PageSize"] = value; }
        }

        public bool AllowMultiRowSelection
        {
            get { return Get("AllowMultiRowSelection", false); }
            set { ViewState["AllowMultiRowSelection"] = value; }
        }

        /// <summary>A click on a row posts back (and raises SelectedIndexChanged).</summary>
        public bool EnablePostBackOnRowClick
        {
            get { return Get("EnablePostBackOnRowClick", false); }
            set { ViewState["EnablePostBackOnRowClick"] = value; }
        }

        /// <summary>The data rows of the current page.</summary>
        public GridDataItemCollection Items
        {
            get
            {
                EnsureChildControls();
                return items;
            }
        }

        public List<string> SelectedIndexes
        {
            get { return Selection.Where(i => i < Items.Count).Select(i => i.ToString()).ToList(); }
        }

        public List<GridItem> SelectedItems
        {
            get { return Selection.Where(i => i < Items.Count).Select(i => (GridItem)Items[i]).ToList(); }
        }

        /// <summary>The first data key of the first selected row, or null.</summary>
        public object SelectedValue
        {
            get
            {
                int[] selection = Selection;
                ArrayList keys = Keys;
                string[] names = MasterTableView.DataKeyNames;
                return selection.Length == 0 || names.Length == 0 || selection[0] >= keys.Count ? null : ((Hashtable)keys[selection[0]])[names[0]];
            }
        }

        internal ArrayList Keys
        {
            get { return (ArrayList)ViewState["Keys"] ?? new ArrayList(); }
        }

        private int[] Selection
        {
            get { return (int[])ViewState["Selection"] ?? new int[0]; }
            set { ViewState["Selection"] = value; }
        }

        private T Get<T>(string key, T fallback)
        {
            object value = ViewState[key];
            return value == null ? fallback : (T)value;
        }

        #endregion

        #region Events

        public event GridNeedDataSourceEventHandler NeedDataSource;

        public event GridItemEventHandler ItemCreated;

        public event GridItemEventHandler ItemDataBound;

        public event GridPageChangedEventHandler PageIndexChanged;

        public event GridPageSizeChangedEventHandler PageSizeChanged;

        public event EventHandler SelectedIndexChanged;

        #endregion

        #region Binding

        /// <summary>
        /// Binds DataSource (asking NeedDataSource for it when it is null).
        /// </summary>
        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            if (DataSource == null && NeedDataSource != null)
            {
                NeedDataSource(this, new GridNeedDataSourceEventArgs());
            }
            IEnumerable source = RadUtil.Rows(DataSource);
            List<object> rows = source == null ? new List<object>() : source.Cast<object>().ToList();
            int total = AllowCustomPaging ? VirtualItemCount : rows.Count;
            ViewState["Total"] = total;
            if (AllowPaging && !exportAll)
            {
                int pages = Math.Max(1, (total + PageSize - 1) / PageSize);
                CurrentPageIndex = Math.Max(0, Math.Min(CurrentPageIndex, pages - 1));
                rows = rows.Skip(AllowCustomPaging ? 0 : CurrentPageIndex * PageSize).Take(PageSize).ToList();
            }
            Selection = null;
            ClearChildViewState();
            CreateItems(rows);
            ChildControlsCreated = true;
            bound = true;
        }

        /// <summary>
        /// Asks NeedDataSource for fresh data and binds it.
        /// </summary>
        public void Rebind()
        {
            DataSource = null;
            DataBind();
        }

        /// <summary>
        /// Rebinds every row on one page (export with IgnorePaging).
        /// </summary>
        internal void BindAllRows()
        {
            exportAll = true;
            if (AllowCustomPaging)
            {
                CurrentPageIndex = 0;
                PageSize = Math.Max(1, VirtualItemCount);
            }
            Rebind();
        }

        protected override void CreateChildControls()
        {
            if (ViewState["Count"] != null)
            {
                CreateItems(null);
            }
        }

        /// <summary>
        /// Builds the header, the rows (from data, or empty ones that view state refills) and the pager.
        /// </summary>
        private void CreateItems(List<object> rows)
        {
            Controls.Clear();
            items.Clear();
            Table table = new Table { CellSpacing = 0 };
            Controls.Add(table);
            int count = rows == null ? (int)ViewState["Count"] : rows.Count;
            ArrayList keys = Keys;
            if (rows != null)
            {
                ViewState["Count"] = count;
                ViewState["Keys"] = keys = new ArrayList();
            }
            AddItem(table, new GridItem(MasterTableView, GridItemType.Header, -1) { ID = "h" }, null, null);
            for (int i = 0; i < count; i++)
            {
                GridDataItem item = new GridDataItem(MasterTableView, i) { ID = "r" + i };
                items.Add(item);
                if (rows != null)
                {
                    keys.Add(new Hashtable(MasterTableView.DataKeyNames.ToDictionary(n => n, n => RadUtil.Eval(rows[i], n))));
                }
                AddItem(table, item, rows == null ? null : rows[i], null);
            }
            if (AllowPaging)
            {
                GridPagerItem pager = new GridPagerItem(MasterTableView) { ID = "p" };
                AddItem(table, pager, null, CreatePager());
            }
        }

        private void AddItem(Table table, GridItem item, object row, TableCell pagerCell)
        {
            item.DataItem = row;
            if (pagerCell != null)
            {
                item.Cells.Add(pagerCell);
            }
            for (int i = 0; pagerCell == null && i < Columns.Count; i++)
            {
                TableCell cell = item.ItemType == GridItemType.Header ? new TableHeaderCell { Text = Columns[i].HeaderText } : new TableCell();
                item.Cells.Add(cell);
                if (item.ItemType != GridItemType.Header)
                {
                    Columns[i].InitCell(cell);
                }
            }
            table.Rows.Add(item);
            if (ItemCreated != null)
            {
                ItemCreated(this, new GridItemEventArgs(item));
            }
            if (row != null)
            {
                for (int i = 0; i < Columns.Count; i++)
                {
                    Columns[i].BindCell(item.Cells[i], row);
                }
                item.DataBind();
                if (ItemDataBound != null)
                {
                    ItemDataBound(this, new GridItemEventArgs(item));
                }
            }
        }

        #endregion

        #region Paging

        /// <summary>
        /// The pager cell: page links, GoToPage* and ChangePageSize* controls.
        /// </summary>
        private TableCell CreatePager()
        {
            TableCell cell = new TableCell();
            int total = Get("Total", 0);
            int pages = Math.Max(1, (total + PageSize - 1) / PageSize);
            int current = CurrentPageIndex;
            AddPageLink(cell, "Prev", "&lt;", current - 1, current > 0);
            int first = Math.Max(0, Math.Min(current - 4, pages - 10));
            for (int page = first; page < Math.Min(pages, first + 10); page++)
            {
                AddPageLink(cell, "Page" + page, (page + 1).ToString(), page, page != current);
            }
            AddPageLink(cell, "Next", "&gt;", current + 1, current < pages - 1);
            cell.Controls.Add(new LiteralControl(string.Format(" Page {0} of {1}, {2} items &nbsp; ", current + 1, pages, total)));
            cell.Controls.Add(new Label { ID = "GoToPageLabel", Text = "Page:" });
            cell.Controls.Add(new TextBox { ID = "GoToPageTextBox", Text = (current + 1).ToString(), Columns = 3 });
            LinkButton goTo = new LinkButton { ID = "GoToPageLinkButton", Text = "Go", CausesValidation = false };
            goTo.Click += delegate
            {
                int page;
                if (int.TryParse(PagerText(cell, "GoToPageTextBox"), out page) && page >= 1 && page <= pages)
                {
                    GoToPage(page - 1);
                }
            };
            cell.Controls.Add(goTo);
            cell.Controls.Add(new LiteralControl(" &nbsp; "));
            cell.Controls.Add(new Label { ID = "ChangePageSizeLabel", Text = "Page size:" });
            cell.Controls.Add(new TextBox { ID = "ChangePageSizeTextBox", Text = PageSize.ToString(), Columns = 3 });
            LinkButton changeSize = new LinkButton { ID = "ChangePageSizeLinkButton", Text = "Change", CausesValidation = false };
            changeSize.Click += delegate
            {
                int size;
                if (int.TryParse(PagerText(cell, "ChangePageSizeTextBox"), out size) && size > 0)
                {
                    PageSize = size;
                    if (PageSizeChanged != null)
                    {
                        PageSizeChanged(this, new GridPageSizeChangedEventArgs(size));
                    }
                    Rebind();
                }
            };
            cell.Controls.Add(changeSize);
            return cell;
        }

        private void AddPageLink(TableCell cell, string id, string text, int page, bool enabled)
        {
            LinkButton link = new LinkButton { ID = id, Text = text, Enabled = enabled, CausesValidation = false };
            link.Click += delegate { GoToPage(page); };
            cell.Controls.Add(link);
        }

        /// <summary>The posted text of a pager box (the box may have been rebuilt since).</summary>
        private string PagerText(TableCell cell, string id)
        {
            TextBox box = (TextBox)cell.FindControl(id);
            return (Page.Request.Form[box.UniqueID] ?? box.Text).Trim();
        }

        private void GoToPage(int page)
        {
            CurrentPageIndex = page;
            if (PageIndexChanged != null)
            {
                PageIndexChanged(this, new GridPageChangedEventArgs(page));
            }
            Rebind();
        }

        #endregion

        #region Selection and postback

        internal bool IsSelected(int index)
        {
            return index >= 0 && Selection.Contains(index);
        }

        internal void SetSelected(int index, bool selected)
        {
            if (index < 0)
            {
                return;
            }
            IEnumerable<int> others = AllowMultiRowSelection ? Selection.Where(i => i != index) : new int[0];
            Selection = (selected ? others.Concat(new[] { index }) : Selection.Where(i => i != index)).OrderBy(i => i).ToArray();
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            int index;
            int[] posted = (postCollection[postDataKey] ?? "").Split(',').Where(s => int.TryParse(s, out index)).Select(int.Parse).Distinct().OrderBy(i => i).ToArray();
            if (posted.SequenceEqual(Selection))
            {
                return false;
            }
            Selection = posted;
            return true;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Row clicks post "RowClick" (selection comes with the form); other arguments are the page's own.
        /// </summary>
        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
        }

        #endregion

        #region View state

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), new object[]
            {
                string.Concat(Columns.Select(c => c.Visible ? "1" : "0")),
                Columns.Select(c => c.HeaderText).ToArray()
            });
        }

        protected override void LoadViewState(object savedState)
        {
            Pair pair = (Pair)savedState;
            base.LoadViewState(pair.First);
            object[] columns = (object[])pair.Second;
            string visible = (string)columns[0];
            string[] headers = (string[])columns[1];
            for (int i = 0; i < Columns.Count && i < visible.Length; i++)
            {
                Columns[i].Visible = visible[i] == '1';
                Columns[i].HeaderText = headers[i];
            }
            if (!bound)
            {
                ChildControlsCreated = false;
            }
        }

        #endregion

        #region Rendering

        protected override void OnPreRender(EventArgs e)
        {
            if (!bound && ViewState["Count"] == null)
            {
                DataBind();
            }
            base.OnPreRender(e);
        }

        protected override string Css
        {
            get { return StyleSheet; }
        }

        protected override string Script
        {
            get { return Functions; }
        }

        /// <summary>
        /// Renders the selection (a hidden field posted under the grid's UniqueID) and the table.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("<input type=\"hidden\" name=\"{0}\" id=\"{1}_sel\" value=\"{2}\" />", UniqueID, ClientID, string.Join(",", Selection));
            RenderChildren(writer);
        }

        internal void AddRowAttributes(HtmlTextWriter writer, GridItem item)
        {
            if (item.ItemType == GridItemType.Pager)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "rgPager");
            }
            else if (item.ItemIndex >= 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, (item.ItemType == GridItemType.Item ? "rgRow" : "rgAlt") + (item.Selected ? " rgSel" : ""));
                writer.AddAttribute("data-i", item.ItemIndex.ToString());
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick, string.Format("rgClick(this,event,'{0}','{1}',{2},{3})",
                    ClientID, UniqueID, AllowMultiRowSelection ? "true" : "false", EnablePostBackOnRowClick ? "true" : "false"));
            }
        }

        /// <summary>
        /// Renders the cells of visible columns; selection columns get their check boxes.
        /// </summary>
        internal void RenderRow(HtmlTextWriter writer, GridItem item)
        {
            if (item.ItemType == GridItemType.Pager)
            {
                item.Cells[0].ColumnSpan = Math.Max(1, Columns.Count(c => c.Visible));
                item.RenderCells(writer);
                return;
            }
            for (int i = 0; i < Columns.Count && i < item.Cells.Count; i++)
            {
                if (!Columns[i].Visible)
                {
                    continue;
                }
                if (Columns[i] is GridClientSelectColumn)
                {
                    writer.Write(item.ItemType == GridItemType.Header
                        ? "<th>" + (AllowMultiRowSelection ? "<input type=\"checkbox\" onclick=\"rgAll('" + ClientID + "',this.checked)\" />" : "") + "</th>"
                        : "<td><input type=\"checkbox\" class=\"rgChk\"" + (item.Selected ? " checked=\"checked\"" : "") + " /></td>");
                    continue;
                }
                item.Cells[i].RenderControl(writer);
            }
        }

        #endregion
    }
}
