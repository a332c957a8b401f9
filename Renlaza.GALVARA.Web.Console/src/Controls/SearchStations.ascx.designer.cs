namespace Renlaza.GALVARA.Web.Console.Controls
{

    public partial class SearchStations
    {
        protected global::System.Web.UI.WebControls.Label lblSubTitulo;
        protected global::Telerik.WebControls.RadToolbar RadToolbar1;
        protected global::Telerik.WebControls.RadToolbarButton RadToolbarButton1;
        protected global::Telerik.WebControls.RadToolbarButton RadToolbarButton4;
        protected global::Telerik.WebControls.RadToolbarButton RadToolbarButton3;
        protected global::Telerik.WebControls.RadAjaxPanel RadAjaxPanel1;
        protected global::System.Web.UI.WebControls.Label lblInstructions;
        protected global::System.Web.UI.WebControls.Label lblFilterTitle;
        protected global::System.Web.UI.WebControls.Label lblOperatorTitle;
        protected global::System.Web.UI.WebControls.Label lblCriteriaTitle;
        protected global::System.Web.UI.WebControls.DropDownList cmboCriteria1;
        protected global::System.Web.UI.WebControls.DropDownList cmboOperator;
        protected global::System.Web.UI.WebControls.TextBox txtCriteria;
        protected global::System.Web.UI.WebControls.DropDownList cmbCatalog;
        protected global::System.Web.UI.WebControls.CheckBox chkTreeConfig;
        protected global::Telerik.WebControls.RadGrid grdCondition;
        protected global::System.Web.UI.WebControls.Label lblSubTituloOne;
        protected global::Telerik.WebControls.RadGrid grdData;
        protected global::System.Web.UI.WebControls.Label LblTittleCount;
        protected global::System.Web.UI.WebControls.Label LblValueCount;
        protected global::Telerik.WebControls.RadMenu RadMenuSystem;
        protected global::Telerik.WebControls.RadMenuItem RadMenuItemRunPcBrowser;
        protected global::Telerik.WebControls.RadWindowManager RadWindowManager1;
        protected global::Telerik.WebControls.AjaxLoadingPanel AjaxLoadingPanel1;
        protected global::System.Web.UI.WebControls.Image Image1;
    }
}
