using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Section: the operating systems of the chosen station or group.
    /// </summary>
    public class OS : SectionGrid
    {
        protected RadGrid grdOS;

        public OS() : base(ReportName.OS, (ListDataPc d, int f, int l, string c, string s, int t, out int n, int u) => d.ListOS(f, l, c, s, "pcid", t, out n, u)) { }

        protected override RadGrid Grid { get { return grdOS; } }
    }
}
