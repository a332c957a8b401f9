namespace Renlaza.GALVARA.Web.Console.Controls
{
    public partial class Services
    {
        protected global::System.Web.UI.WebControls.Label lblTitulo;

        protected global::System.Web.UI.WebControls.Label lblSubTitulo;

        protected global::Telerik.WebControls.RadGrid grdServices;

        protected global::Telerik.WebControls.RadMenu RadMenuServices;

        protected global::Telerik.WebControls.RadMenuItem RadMenuItemStopServices;

        protected global::Telerik.WebControls.RadMenuItem RadMenuItemStartServices;
    }
}
