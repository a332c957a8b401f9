using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Enumerators;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Section: the keyboards of the chosen station or group.
    /// </summary>
    public class Keyboard : SectionGrid
    {
        protected RadGrid grdKeyboard;

        public Keyboard() : base(ReportName.Keyboard, (ListDataPc d, int f, int l, string c, string s, int t, out int n, int u) => d.ListKeyboard(f, l, c, s, "pcid", t, out n, u)) { }

        protected override RadGrid Grid { get { return grdKeyboard; } }
    }
}
