namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class AssociateGrouping
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Renlaza.GALVARA.Web.Console.Controls.Groups Groups;
        protected global::System.Web.UI.WebControls.Button btnGuardar;
    }
}
