using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Section: the additional data of the chosen station or group.
    /// </summary>
    public class DataAdditional : SectionGrid
    {
        protected RadGrid grdDataAdditional;

        public DataAdditional() : base(ReportName.DataAdditional, (ListDataPc d, int f, int l, string c, string s, int t, out int n, int u) => d.ListAdditionalData(f, l, c, s, "pcid", t, out n, u)) { }

        protected override RadGrid Grid { get { return grdDataAdditional; } }
    }
}
