namespace Renlaza.GALVARA.Web.Console.Controls
{
    public partial class Sistema
    {
        protected global::System.Web.UI.WebControls.Label lblTitulo;
        protected global::System.Web.UI.WebControls.Label lblSubTitulo;
        protected global::Telerik.WebControls.RadMenu RadMenuSystem;
        protected global::Telerik.WebControls.RadGrid grdSystem;
    }
}
