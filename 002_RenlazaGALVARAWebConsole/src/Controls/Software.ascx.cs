using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Section: the installed software of the chosen station or group.
    /// </summary>
    public class Software : SectionGrid
    {
        protected RadGrid grdSoftware;

        public Software() : base(ReportName.Software, (ListDataPc d, int f, int l, string c, string s, int t, out int n, int u) => d.ListSoftware(f, l, c, s, "pcid", t, out n, u)) { }

        protected override RadGrid Grid { get { return grdSoftware; } }

        public void FilterSoftware(string txtsearch, int tableId, bool isNeedDS)
        {
            Filter(txtsearch, tableId, isNeedDS);
        }

        public void UpdateConfSoftware(int userId, int fieldId, int value, int tableId)
        {
            UpdateConf(userId, fieldId, value, tableId);
        }
    }
}
