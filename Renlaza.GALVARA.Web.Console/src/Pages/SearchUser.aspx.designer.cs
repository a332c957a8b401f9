namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class SearchUser
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::Telerik.WebControls.RadToolbar RadToolbar1;
        protected global::Telerik.WebControls.RadToolbarButton RadToolbarButton1;
        protected global::Telerik.WebControls.RadToolbarButton RadToolbarButton2;
        protected global::Telerik.WebControls.RadToolbarButton RadToolbarButton3;
        protected global::Telerik.WebControls.RadToolbarButton RadToolbarButton4;
        protected global::Telerik.WebControls.RadToolbarButton RadToolbarButton5;
        protected global::Telerik.WebControls.RadAjaxPanel RadAjaxPanel1;
        protected global::System.Web.UI.WebControls.Label lblInstructions;
        protected global::System.Web.UI.WebControls.Label lblFilterTitle;
        protected global::System.Web.UI.WebControls.Label lblOperatorTitle;
        protected global::System.Web.UI.WebControls.Label lblCriteriaTitle;
        protected global::System.Web.UI.WebControls.DropDownList cmboCriteria1;
        protected global::System.Web.UI.WebControls.DropDownList cmboOperator;
        protected global::System.Web.UI.WebControls.TextBox txtCriteria;
        protected global::System.Web.UI.WebControls.DropDownList cmbCatalog;
        protected global::Telerik.WebControls.RadGrid grdCondition;
        protected global::System.Web.UI.WebControls.Label lblResultsTitle;
        protected global::Telerik.WebControls.RadGrid grdResult;
    }
}
