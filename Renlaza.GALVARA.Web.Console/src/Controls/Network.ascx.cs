using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Section: the network adapters of the chosen station or group.
    /// </summary>
    public class Network : SectionGrid
    {
        protected RadGrid grdNetwork;

        public Network() : base(ReportName.Network, (ListDataPc d, int f, int l, string c, string s, int t, out int n, int u) => d.ListNetwork(f, l, c, s, "pcid", t, out n, u)) { }

        protected override RadGrid Grid { get { return grdNetwork; } }
    }
}
