namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class Sessions
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label LabelHostValue;

        protected global::System.Web.UI.WebControls.Label LabelIpValue;

        protected global::Telerik.WebControls.RadToolbar RadToolbarSessions;

        protected global::Telerik.WebControls.RadToolbarButton RadToolbarButtonKill;

        protected global::Telerik.WebControls.RadToolbarButton RadToolbarButtonRefresh;

        protected global::Telerik.WebControls.RadToolbarButton RadToolbarButtonClose;

        protected global::Telerik.WebControls.RadGrid grdSessions;

        protected global::Telerik.WebControls.RadWindowManager RadWindowManager1;

        protected global::Telerik.WebControls.RadWindow RadWindow1;
    }
}
