namespace Renlaza.GALVARA.Web.Console.Pages
{
	public partial class Services
	{
		protected System.Web.UI.HtmlControls.HtmlHead Head1;
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected System.Web.UI.WebControls.Label LabelHostValue;
		protected System.Web.UI.WebControls.Label LabelIpValue;
		protected Telerik.WebControls.RadToolbar RadToolbarServices;
		protected Telerik.WebControls.RadToolbarButton RadToolbarButtonStart;
		protected Telerik.WebControls.RadToolbarButton RadToolbarButtonStop;
		protected Telerik.WebControls.RadToolbarButton RadToolbarButtonPause;
		protected Telerik.WebControls.RadToolbarButton RadToolbarButtonContinue;
		protected Telerik.WebControls.RadToolbarButton RadToolbarButtonRefresh;
		protected Telerik.WebControls.RadToolbarButton RadToolbarButtonClose;
		protected Telerik.WebControls.RadGrid grdServices;
		protected Telerik.WebControls.RadWindowManager RadWindowManager1;
		protected Telerik.WebControls.RadWindow RadWindow1;
		protected Telerik.WebControls.RadAjaxManager RadAjaxManager1;
	}
}
