namespace Renlaza.GALVARA.Web.Console.MasterPages
{
    public partial class Detail2
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder2;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder4;
        protected global::System.Web.UI.WebControls.Label LblUser;
        protected global::System.Web.UI.WebControls.Label LblDate;
        protected global::System.Web.UI.WebControls.SiteMapPath SiteMapPath1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder3;
        protected global::System.Web.UI.WebControls.Label lblFooter;
    }
}
