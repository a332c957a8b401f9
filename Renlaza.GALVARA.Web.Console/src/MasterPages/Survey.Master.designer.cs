namespace Renlaza.GALVARA.Web.Console.MasterPages
{
    public partial class Survey
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphContentTwo;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphContentThree;
        protected global::System.Web.UI.WebControls.Label lblUser;
        protected global::System.Web.UI.WebControls.Label lblDate;
        protected global::System.Web.UI.WebControls.HyperLink lnkHome;
        protected global::System.Web.UI.WebControls.Label LabelControl;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphContentOne;
        protected global::System.Web.UI.WebControls.Label lblFooter;
    }
}
