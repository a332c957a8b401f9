using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Section: the alarms (changes) of the chosen station or group.
    /// </summary>
    public class ChangeList : SectionGrid
    {
        protected RadGrid grdChangeList;

        public ChangeList() : base(ReportName.ChangeList, (ListDataPc d, int f, int l, string c, string s, int t, out int n, int u) => d.ListAlarms(f, l, c, s, "pcid", t, out n, u)) { }

        protected override RadGrid Grid { get { return grdChangeList; } }
    }
}
