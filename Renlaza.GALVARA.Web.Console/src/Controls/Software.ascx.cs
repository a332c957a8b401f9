using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Section: the installed software of the chosen station or group, with the summaries, the software no station
    /// has and the uninstall policies.
    /// </summary>
    public class Software : SectionGrid
    {
        protected RadGrid grdSoftware;
        protected SoftwareSummary SoftwareSummary1;
        protected SoftwareDetached SoftwareDetached1;

        public Software() : base(ReportName.Software, (ListDataPc d, int f, int l, string c, string s, int t, out int n, int u) => d.ListSoftware(f, l, c, s, "pcid", t, out n, u)) { }

        protected override RadGrid Grid { get { return grdSoftware; } }

        /// <summary>
        /// Reloads the rows, the summaries and the software no station has.
        /// </summary>
        public override void DataBind()
        {
            base.DataBind();
            SoftwareSummary1.DataBind();
            SoftwareDetached1.DataBind();
        }

        public void FilterSoftware(string txtsearch, int tableId, bool isNeedDS)
        {
            Filter(txtsearch, tableId, isNeedDS);
            SoftwareSummary1.DataBind();
            SoftwareDetached1.DataBind();
        }

        public void UpdateConfSoftware(int userId, int fieldId, int value, int tableId)
        {
            UpdateConf(userId, fieldId, value, tableId);
        }

        /// <summary>
        /// Puts the selected row's station in Session["StationByRemoteAdmin"] and gives its software's name.
        /// </summary>
        public new string loadStation()
        {
            base.loadStation();
            return Grid.SelectedItems.Count == 0 ? "" : ((GridDataItem)Grid.SelectedItems[0])["Name"].Text;
        }
    }
}
