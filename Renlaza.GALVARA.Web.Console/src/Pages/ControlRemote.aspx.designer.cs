namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class ControlRemote
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frmControlRemote;
        protected global::System.Web.UI.WebControls.Label lblTitulo;
        protected global::System.Web.UI.WebControls.Label lblSubTitulo;
        protected global::System.Web.UI.WebControls.Label lblIp;
        protected global::System.Web.UI.WebControls.TextBox txtIp;
        protected global::System.Web.UI.WebControls.DropDownList cboIp;
        protected global::System.Web.UI.WebControls.Label lblType;
        protected global::System.Web.UI.WebControls.DropDownList cboIpPc;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtHostValue;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtIpValue;
        protected global::System.Web.UI.WebControls.Label lblTypeConnection;
        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonListType;
        protected global::System.Web.UI.WebControls.Label lblNoPermission;
        protected global::System.Web.UI.WebControls.CheckBox chkRouter;
        protected global::System.Web.UI.WebControls.DropDownList cboRouters;
        protected global::System.Web.UI.WebControls.Label routerhost;
        protected global::System.Web.UI.WebControls.Button cmdAccept;
        protected global::System.Web.UI.WebControls.Button cmdClose;
        protected global::System.Web.UI.WebControls.Literal Literal1;
        protected global::Telerik.WebControls.RadAjaxManager ajxManager;
        protected global::Telerik.WebControls.RadWindowManager rwmWindow;
    }
}
