namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class UpdateDefaults
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frmLookUp;
        protected global::System.Web.UI.WebControls.Label lblTitulo;
        protected global::System.Web.UI.WebControls.Label lblSubTitulo;
        protected global::Telerik.WebControls.RadToolbar rbtToolOne;
        protected global::Telerik.WebControls.RadToolbarButton cmdNew;
        protected global::Telerik.WebControls.RadToolbarButton cmdDelete;
        protected global::Telerik.WebControls.RadToolbarButton cmdApply;
        protected global::Telerik.WebControls.RadToolbarButton cmdExit;
        protected global::Telerik.WebControls.RadAjaxManager ajxManager;
        protected global::System.Web.UI.WebControls.Label lblValue;
        protected global::System.Web.UI.WebControls.TextBox txtValue;
        protected global::Telerik.WebControls.RadGrid grdFields;
        protected global::System.Web.UI.WebControls.Label lblLista;
        protected global::System.Web.UI.WebControls.ListBox lstFields;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtId;
        protected global::Telerik.WebControls.AjaxLoadingPanel alpPanelOne;
        protected global::System.Web.UI.WebControls.Image imgLoadingOne;
        protected global::Telerik.WebControls.RadWindowManager rwmWindow;
    }
}
