using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Section: the printers of the chosen station or group.
    /// </summary>
    public class NetworkPrinters : SectionGrid
    {
        protected RadGrid grdNetworkPrinters;

        public NetworkPrinters() : base(ReportName.NetworkPrinters, (ListDataPc d, int f, int l, string c, string s, int t, out int n, int u) => d.ListNetworkPrinters(f, l, c, s, "pcid", t, out n, u)) { }

        protected override RadGrid Grid { get { return grdNetworkPrinters; } }

        /// <summary>
        /// Puts the selected row's station in Session["StationByRemoteAdmin"] and gives its printer's name.
        /// </summary>
        public new string loadStation()
        {
            base.loadStation();
            return Grid.SelectedItems.Count == 0 ? "" : ((GridDataItem)Grid.SelectedItems[0])["Name"].Text;
        }
    }
}
