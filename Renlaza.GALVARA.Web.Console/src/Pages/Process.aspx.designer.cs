namespace Renlaza.GALVARA.Web.Console.Pages
{
	public partial class Process
	{
		protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

		protected global::System.Web.UI.HtmlControls.HtmlForm form1;

		protected global::System.Web.UI.WebControls.Label LabelHostValue;

		protected global::System.Web.UI.WebControls.Label LabelIpValue;

		protected global::Telerik.WebControls.RadToolbar RadToolbarProcess;

		protected global::Telerik.WebControls.RadToolbarButton RadToolbarButtonKill;

		protected global::Telerik.WebControls.RadGrid grdProcess;

		protected global::Telerik.WebControls.RadWindowManager RadWindowManager1;

		protected global::Telerik.WebControls.RadWindow RadWindow1;
	}
}
