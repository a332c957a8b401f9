using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Section: the memory of the chosen station or group.
    /// </summary>
    public class Memory : SectionGrid
    {
        protected RadGrid grdMemory;

        public Memory() : base(ReportName.Memory, (ListDataPc d, int f, int l, string c, string s, int t, out int n, int u) => d.ListMemory(f, l, c, s, "pcid", t, out n, u)) { }

        protected override RadGrid Grid { get { return grdMemory; } }
    }
}
