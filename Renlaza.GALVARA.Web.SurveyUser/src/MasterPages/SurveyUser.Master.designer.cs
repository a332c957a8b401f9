namespace Renlaza.GALVARA.Web.SurveyUser.MasterPages
{
    public partial class SurveyUser
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphContentOne;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphContentTwo;
    }
}
