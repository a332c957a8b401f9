using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;
using Renlaza.GALVARA.Web.Console.App_Code;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Section: the alarms (changes) of the chosen station or group.
    /// </summary>
    public class ChangeList : SectionGrid
    {
        protected RadGrid grdChangeList;

        public ChangeList() : base(ReportName.ChangeList, (ListDataPc d, int f, int l, string c, string s, int t, out int n, int u) => d.ListAlarms(f, l, c, s, "pcid", t, out n, u)) { }

        protected override RadGrid Grid { get { return grdChangeList; } }

        /// <summary>
        /// Opens Pages/SendMail.aspx with the selected alarm's text (Session["AlarmDescription"]).
        /// </summary>
        protected void RadMenuChangeList_ItemClick(object sender, RadMenuEventArgs e)
        {
            if (Grid.SelectedItems.Count == 0)
            {
                MessageBox.ShowGlobal("ErrorSelect");
                return;
            }
            Session["AlarmDescription"] = ((GridDataItem)Grid.SelectedItems[0])["Description"].Text;
            Page.ClientScript.RegisterStartupScript(typeof(string), "showwindow", "showwindow(3, '../Pages/SendMail.aspx');", true);
        }
    }
}
