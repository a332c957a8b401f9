namespace Renlaza.GALVARA.Web.Console.MasterPages
{
    public partial class SearchStations
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder2;
        protected global::Telerik.WebControls.RadPanelbar RadPanelbar1;
        protected global::System.Web.UI.WebControls.Label LblUser;
        protected global::System.Web.UI.WebControls.Label LblDate;
        protected global::System.Web.UI.WebControls.SiteMapPath SiteMapPath1;
        protected global::System.Web.UI.WebControls.Label LabelControl;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
        protected global::System.Web.UI.WebControls.Label lblFooter;
    }
}
