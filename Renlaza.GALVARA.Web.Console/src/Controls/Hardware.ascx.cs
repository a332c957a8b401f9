using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Section: the hardware items of the chosen station or group.
    /// </summary>
    public class Hardware : SectionGrid
    {
        protected RadGrid grdHardware;

        public Hardware() : base(ReportName.Hardware, (ListDataPc d, int f, int l, string c, string s, int t, out int n, int u) => d.ListHardware(f, l, c, s, "pcid", t, out n, u)) { }

        protected override RadGrid Grid { get { return grdHardware; } }

        public void FilterHardware(string txtsearch, int tableId, bool isNeedDS)
        {
            Filter(txtsearch, tableId, isNeedDS);
        }

        public void UpdateConfHardware(int userId, int fieldId, int value, int tableId)
        {
            UpdateConf(userId, fieldId, value, tableId);
        }
    }
}
