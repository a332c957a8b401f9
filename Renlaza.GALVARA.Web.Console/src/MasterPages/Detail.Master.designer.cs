namespace Renlaza.GALVARA.Web.Console.MasterPages
{
    public partial class Detail
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder2;
        protected global::Telerik.WebControls.RadPanelbar RadPanelbar1;
        protected global::System.Web.UI.WebControls.Label LblUser;
        protected global::System.Web.UI.WebControls.SiteMapPath SiteMapPath1;
        protected global::System.Web.UI.WebControls.Label LabelControl;
        protected global::Renlaza.GALVARA.Web.Console.Controls.SearchControl SearchInfo;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
        protected global::System.Web.UI.WebControls.Label lblFooter;
        protected global::Telerik.WebControls.RadAjaxManager RadAjaxManager1;
    }
}
