using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// General search of the sections: the search text of each section table (kept in the session) and the
    /// check boxes of the shown section's columns (the user's column configuration, UpdateConf).
    /// </summary>
    public class SearchControl : UserControl
    {
        #region Types

        public delegate void SearchEventHandler(object sender, SearchEventArgs e);

        /// <summary>
        /// A search: its text, the user and the section's fields as the user checked them.
        /// </summary>
        public class SearchEventArgs : EventArgs
        {
            public IEnumerable<Field> Fields { get; set; }

            public string Text { get; set; }

            public int UserId { get; set; }
        }

        /// <summary>
        /// A column of the section (Name: its field id) and whether it is shown.
        /// </summary>
        public class Field
        {
            public bool IsChecked { get; set; }

            public string Name { get; set; }
        }

        #endregion

        #region Variables

        /// <summary>
        /// The section shown, and the station search (set by the page).
        /// </summary>
        public Control actualControl;
        public Control searchControl;

        protected TextBox txtSearch;
        protected Repeater rptFields;

        /// <summary>
        /// Which columns of each grid of the page the markup shows (before the view state changes them).
        /// </summary>
        private readonly Dictionary<RadGrid, bool[]> shownColumns = new Dictionary<RadGrid, bool[]>();

        public event SearchEventHandler SearchCommand;
        public event EventHandler SearchAdvanced;

        #endregion

        #region Methods

        /// <summary>
        /// The search text of a section table.
        /// </summary>
        public string Filter_Search(int tableId)
        {
            string text;
            return Texts.TryGetValue(tableId, out text) ? text : "";
        }

        /// <summary>
        /// Shows the check boxes of the shown section's columns and shows or hides the columns as the user configured them.
        /// </summary>
        public void FillRepeater()
        {
            RadGrid grid = actualControl == null ? null : FindGrid(actualControl);
            bool[] shown;
            if (grid == null || !shownColumns.TryGetValue(grid, out shown))
            {
                rptFields.DataSource = null;
                rptFields.DataBind();
                return;
            }
            int userId = ((UserInfo)Session["User"]).Id, tableId = TableId;
            var data = new ListDataPc();
            var config = data.ListConfigFrontEnd(userId, tableId);
            var general = tableId == 1 ? config : data.ListConfigFrontEnd(userId, 1);
            var fields = new List<object>();
            for (int i = 0; i < grid.Columns.Count && i < shown.Length; i++)
            {
                GridColumn column = grid.Columns[i];
                if (!shown[i] || string.IsNullOrEmpty(column.HeaderText))
                {
                    continue;
                }
                int value;
                column.Visible = !(i < 2 ? general : config).TryGetValue(i + 1, out value) || value == 1;
                fields.Add(new { Name = (i + 1).ToString(), IsChecked = column.Visible, Text = column.HeaderText });
            }
            rptFields.DataSource = fields;
            rptFields.DataBind();
        }

        /// <summary>
        /// Shows the search text of the shown section.
        /// </summary>
        public void FillTextSearch()
        {
            txtSearch.Text = Filter_Search(TableId);
        }

        /// <summary>
        /// Search texts by section table.
        /// </summary>
        private static Dictionary<int, string> Texts
        {
            get
            {
                var texts = HttpContext.Current.Session["SearchTexts"] as Dictionary<int, string>;
                if (texts == null)
                {
                    HttpContext.Current.Session["SearchTexts"] = texts = new Dictionary<int, string>();
                }
                return texts;
            }
        }

        /// <summary>
        /// Table of the shown section (Session["SeccionId"]): its report name; Files: its category.
        /// </summary>
        public int TableId
        {
            get
            {
                string name = ((string)Session["SeccionId"] ?? "").Replace("~/Controls/", "").Replace(".ascx", "");
                ReportName report;
                if (name == "Files")
                {
                    return Convert.ToInt32(Session["idCategory"]);
                }
                return Enum.TryParse(name == "Sistema" ? "System" : name, true, out report) ? (int)report : 0;
            }
        }

        private static RadGrid FindGrid(Control control)
        {
            foreach (Control child in control.Controls)
            {
                RadGrid grid = child as RadGrid ?? FindGrid(child);
                if (grid != null)
                {
                    return grid;
                }
            }
            return null;
        }

        #endregion

        #region Events

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Page.InitComplete += delegate { KeepShownColumns(Page); };
        }

        /// <summary>
        /// Walks the controls there are (Controls would create a control's children before its view state).
        /// </summary>
        private void KeepShownColumns(Control control)
        {
            RadGrid grid = control as RadGrid;
            if (grid != null)
            {
                shownColumns[grid] = grid.Columns.Select(c => c.Visible).ToArray();
            }
            else if (control.HasControls())
            {
                foreach (Control child in control.Controls)
                {
                    KeepShownColumns(child);
                }
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            FillRepeater();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Texts[TableId] = txtSearch.Text.Trim();
            var fields = rptFields.Items.Cast<RepeaterItem>().Select(item => new Field
            {
                Name = ((HiddenField)item.FindControl("hdnField")).Value,
                IsChecked = ((CheckBox)item.FindControl("chkField")).Checked
            }).ToList();
            if (SearchCommand != null)
            {
                SearchCommand(this, new SearchEventArgs { Fields = fields, Text = Texts[TableId], UserId = ((UserInfo)Session["User"]).Id });
            }
        }

        protected void lnkAdvanced_Click(object sender, EventArgs e)
        {
            if (SearchAdvanced != null)
            {
                SearchAdvanced(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
