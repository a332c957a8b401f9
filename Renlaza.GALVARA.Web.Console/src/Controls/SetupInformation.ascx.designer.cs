namespace Renlaza.GALVARA.Web.Console.Controls
{
    public partial class SetupInformation
    {
        protected global::System.Web.UI.WebControls.Label lblTitulo;

        protected global::System.Web.UI.WebControls.Label lblSubTitulo;

        protected global::Telerik.WebControls.RadGrid grdSetupInformation;
    }
}
