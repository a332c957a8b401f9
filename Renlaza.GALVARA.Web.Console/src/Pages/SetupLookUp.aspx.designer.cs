namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class SetupLookUp
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frmLookUp;
        protected global::System.Web.UI.WebControls.Label lblTitulo;
        protected global::System.Web.UI.WebControls.Label lblDescriptionLookUp;
        protected global::System.Web.UI.WebControls.Label lblSubTitulo;
        protected global::Telerik.WebControls.RadToolbar rbtToolOne;
        protected global::Telerik.WebControls.RadToolbarButton cmdNew;
        protected global::Telerik.WebControls.RadToolbarButton cmdDelete;
        protected global::Telerik.WebControls.RadToolbarButton cmdApply;
        protected global::Telerik.WebControls.RadToolbarButton cmdExit;
        protected global::Telerik.WebControls.RadAjaxManager ajxManager;
        protected global::System.Web.UI.WebControls.Label lblTable;
        protected global::Telerik.WebControls.RadComboBox cboTable;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.Label lblDescriptionOrCode;
        protected global::System.Web.UI.WebControls.TextBox txtDescriptionOrCode;
        protected global::System.Web.UI.WebControls.Label lblListOne;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtColorOne;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtOne;
        protected global::System.Web.UI.WebControls.Label lblListTwo;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtColorTwo;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtTwo;
        protected global::Telerik.WebControls.RadGrid grdLookUp;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtId;
        protected global::Telerik.WebControls.AjaxLoadingPanel alpPanelOne;
        protected global::System.Web.UI.WebControls.Image imgLoadingOne;
        protected global::Telerik.WebControls.RadWindowManager rwmWindow;
    }
}
