namespace Renlaza.GALVARA.Web.Console.Pages
{
	public partial class SearchClient
	{
		protected System.Web.UI.WebControls.Label lblTitle;
		protected Telerik.WebControls.RadToolbar RadToolbar1;
		protected Telerik.WebControls.RadToolbarButton RadToolbarButton1;
		protected Telerik.WebControls.RadToolbarButton RadToolbarButton2;
		protected Telerik.WebControls.RadToolbarButton RadToolbarButton3;
		protected Telerik.WebControls.RadToolbarButton RadToolbarButton4;
		protected Telerik.WebControls.RadToolbarButton RadToolbarButton6;
		protected Telerik.WebControls.RadToolbarButton RadToolbarButton5;
		protected Telerik.WebControls.RadAjaxPanel RadAjaxPanel1;
		protected System.Web.UI.WebControls.Label lblInstructions;
		protected System.Web.UI.WebControls.Label lblFilterTitle;
		protected System.Web.UI.WebControls.Label lblOperatorTitle;
		protected System.Web.UI.WebControls.Label lblCriteriaTitle;
		protected System.Web.UI.WebControls.DropDownList cmboCriteria1;
		protected System.Web.UI.WebControls.DropDownList cmboOperator;
		protected System.Web.UI.WebControls.TextBox txtCriteria;
		protected System.Web.UI.WebControls.DropDownList cmbCatalog;
		protected Telerik.WebControls.RadGrid grdCondition;
		protected System.Web.UI.WebControls.Label lblResultsTitle;
		protected Telerik.WebControls.RadGrid grdResult;
	}
}
