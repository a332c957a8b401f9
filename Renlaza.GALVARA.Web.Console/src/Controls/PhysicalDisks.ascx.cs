using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Section: the physical disks of the chosen station or group.
    /// </summary>
    public class PhysicalDisks : SectionGrid
    {
        protected RadGrid grdPhysicalDisks;

        public PhysicalDisks() : base(ReportName.PhysicalDisks, (ListDataPc d, int f, int l, string c, string s, int t, out int n, int u) => d.ListPhysicalDisks(f, l, c, s, "pcid", t, out n, u)) { }

        protected override RadGrid Grid { get { return grdPhysicalDisks; } }
    }
}
