namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class ConsoleControlRemote
    {
        protected global::Telerik.WebControls.RadAjaxManager ajxManager;
        protected global::Telerik.WebControls.RadWindowManager rwmWindow;
    }
}
