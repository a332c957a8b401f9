using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Section: the monitors of the chosen station or group.
    /// </summary>
    public class Monitor : SectionGrid
    {
        protected RadGrid grdMonitor;

        public Monitor() : base(ReportName.Monitor, (ListDataPc d, int f, int l, string c, string s, int t, out int n, int u) => d.ListMonitor(f, l, c, s, "pcid", t, out n, u)) { }

        protected override RadGrid Grid { get { return grdMonitor; } }
    }
}
