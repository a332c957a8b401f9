namespace Renlaza.GALVARA.Web.SurveyUser.MasterPages
{
    public partial class Search
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
    }
}
