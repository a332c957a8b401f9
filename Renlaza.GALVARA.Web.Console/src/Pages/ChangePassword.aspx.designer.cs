namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class ChangePassword
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Renlaza.GALVARA.Web.Console.Controls.ChangePassword ChangePassword1;
    }
}
