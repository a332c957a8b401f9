namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class Users
    {
        protected Telerik.WebControls.RadToolbar RadToolbarSearchUser;
        protected Telerik.WebControls.RadToolbarButton RadToolbarButtonSearchUser;
        protected Telerik.WebControls.RadToolbarButton RadToolbarDelete;
        protected System.Web.UI.WebControls.Label lblProyecto;
        protected System.Web.UI.WebControls.Label lblPageDescription;
        protected System.Web.UI.WebControls.Label lblNoLice;
        protected Telerik.WebControls.RadGrid radUser;
        protected Telerik.WebControls.RadWindowManager RadWindowManager1;
        protected Telerik.WebControls.RadWindow RadWindow1;
        protected Telerik.WebControls.RadMenu RadMenuUser;
        protected Telerik.WebControls.RadMenuItem Delete;
        protected Telerik.WebControls.RadAjaxManager RadAjaxManager1;
        protected Telerik.WebControls.AjaxLoadingPanel AjaxLoadingPanelRenlaza;
        protected System.Web.UI.WebControls.Image Image1;
    }
}
