using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Section: the BIOS of the chosen station or group.
    /// </summary>
    public class BIOS : SectionGrid
    {
        protected RadGrid grdBIOS;

        public BIOS() : base(ReportName.Bios, (ListDataPc d, int f, int l, string c, string s, int t, out int n, int u) => d.ListBios(f, l, c, s, "pcid", t, out n, u)) { }

        protected override RadGrid Grid { get { return grdBIOS; } }
    }
}
