using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Section: the local users and groups of the chosen station or group.
    /// </summary>
    public class LocalUsers : SectionGrid
    {
        protected RadGrid grdLocalUsers;

        public LocalUsers() : base(ReportName.LocalUsers, (ListDataPc d, int f, int l, string c, string s, int t, out int n, int u) => d.ListLocalUsers(f, l, c, s, "pcid", t, out n, u)) { }

        protected override RadGrid Grid { get { return grdLocalUsers; } }
    }
}
