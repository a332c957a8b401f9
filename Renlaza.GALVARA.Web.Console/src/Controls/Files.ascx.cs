using System;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Section: the files of a category (Session["idCategory"], the category's table) of the chosen station or group.
    /// </summary>
    public class Files : SectionGrid
    {
        /// <summary>
        /// The categories; each has a table of its own, FirstCategoryTable onwards.
        /// </summary>
        private static readonly string[] Categories = { "Music", "MultiMedia", "Graphic", "Document", "System", "Other", "Source" };
        private const int FirstCategoryTable = 26;

        protected RadGrid grdFiles;
        protected DropDownList cboCategory;

        public Files() : base(0, (ListDataPc d, int f, int l, string c, string s, int t, out int n, int u) => d.ListFiles(f, l, c, s, "pcid", t, out n, u, Categories[t - FirstCategoryTable])) { }

        protected override RadGrid Grid { get { return grdFiles; } }

        protected override int TableId
        {
            get
            {
                if (Session["idCategory"] == null)
                {
                    Session["idCategory"] = FirstCategoryTable;
                }
                return (int)Session["idCategory"];
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            cboCategory.AutoPostBack = true;
            cboCategory.SelectedIndexChanged += delegate
            {
                Session["idCategory"] = int.Parse(cboCategory.SelectedValue);
                DataBind();
            };
        }

        /// <summary>
        /// Lists the files of the chosen category.
        /// </summary>
        public void FilterFiles(string txtsearch, bool isNeedDS)
        {
            Filter(txtsearch, TableId, isNeedDS);
        }

        public void UpdateConfFiles(int userId, int fieldId, int value, int tableId)
        {
            UpdateConf(userId, fieldId, value, tableId);
        }

        /// <summary>
        /// Puts the selected row's station in Session["StationByRemoteAdmin"] and gives its file's path.
        /// </summary>
        public new string loadStation()
        {
            base.loadStation();
            return Grid.SelectedItems.Count == 0 ? "" : ((GridDataItem)Grid.SelectedItems[0])["Path"].Text;
        }

        /// <summary>
        /// Fills the categories, the chosen one selected.
        /// </summary>
        public void fillCategory()
        {
            cboCategory.Items.Clear();
            for (int i = 0; i < Categories.Length; i++)
            {
                cboCategory.Items.Add(new ListItem(Categories[i], (FirstCategoryTable + i).ToString()));
            }
            cboCategory.SelectedValue = TableId.ToString();
        }
    }
}
