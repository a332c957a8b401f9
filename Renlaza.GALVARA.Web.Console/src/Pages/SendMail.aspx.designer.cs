namespace Renlaza.GALVARA.Web.Console.Pages
{
	public partial class SendMail
	{
		protected System.Web.UI.HtmlControls.HtmlForm frmSendMail;
		protected System.Web.UI.WebControls.Label lblTitulo;
		protected System.Web.UI.WebControls.Label lblSubTitulo;
		protected Telerik.WebControls.RadToolbar rbtToolOne;
		protected Telerik.WebControls.RadToolbarButton cmdSend;
		protected Telerik.WebControls.RadToolbarButton cmdExit;
		protected Telerik.WebControls.RadAjaxManager ajxManager;
		protected System.Web.UI.WebControls.Label lblToAddress;
		protected System.Web.UI.WebControls.TextBox txtToAddress;
		protected System.Web.UI.WebControls.Label lblSubject;
		protected System.Web.UI.WebControls.TextBox txtSubject;
		protected System.Web.UI.WebControls.Label lblBody;
		protected System.Web.UI.WebControls.TextBox txtBody;
		protected Telerik.WebControls.RadWindowManager rwmWindow;
	}
}
