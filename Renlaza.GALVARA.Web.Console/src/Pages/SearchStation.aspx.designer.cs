namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class SearchStation
    {
        protected global::Telerik.WebControls.RadToolbar RadToolbar1;
        protected global::Telerik.WebControls.RadToolbarTemplateButton menu_app;
        protected global::Telerik.WebControls.RadWindowManager RadWindowManager1;
        protected global::Telerik.WebControls.RadWindow RadWindow1;
        protected global::Renlaza.GALVARA.Web.Console.Controls.SearchStations SearchStations1;
    }
}
