namespace Renlaza.GALVARA.Web.SurveyUser
{
    public partial class SurveyUser
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Label lblTitleBase;
        protected global::System.Web.UI.HtmlControls.HtmlImage imgImage;
        protected global::System.Web.UI.WebControls.Panel pnlWelcome;
        protected global::System.Web.UI.WebControls.Label txtWelcome;
        protected global::System.Web.UI.WebControls.Button cmdWelcomeNext;
        protected global::System.Web.UI.WebControls.Panel pnlUsers;
        protected global::System.Web.UI.WebControls.Label lblUser;
        protected global::System.Web.UI.WebControls.TextBox txtUser;
        protected global::System.Web.UI.WebControls.Button cmdName;
        protected global::Telerik.WebControls.RadAjaxPanel RadAjaxPanel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlUsersContent;
        protected global::System.Web.UI.WebControls.Label lblDepartament;
        protected global::System.Web.UI.WebControls.DropDownList cboDepartament;
        protected global::System.Web.UI.WebControls.Image imgDepartament;
        protected global::System.Web.UI.WebControls.Label lblCharges;
        protected global::System.Web.UI.WebControls.DropDownList cboCharges;
        protected global::System.Web.UI.WebControls.Image imgCharges;
        protected global::System.Web.UI.WebControls.Label lblNumberDep;
        protected global::System.Web.UI.WebControls.DropDownList cboNumberDep;
        protected global::System.Web.UI.WebControls.Image imgNumberDep;
        protected global::System.Web.UI.WebControls.Label lblCountry;
        protected global::System.Web.UI.WebControls.DropDownList cboCountry;
        protected global::System.Web.UI.WebControls.Image imgCountry;
        protected global::System.Web.UI.WebControls.Label lblCity;
        protected global::System.Web.UI.WebControls.DropDownList cboCity;
        protected global::System.Web.UI.WebControls.Image imgCity;
        protected global::System.Web.UI.WebControls.Label lblSite;
        protected global::System.Web.UI.WebControls.DropDownList cboSite;
        protected global::System.Web.UI.WebControls.Image imgSite;
        protected global::System.Web.UI.WebControls.Label lblBuilding;
        protected global::System.Web.UI.WebControls.DropDownList cboBuilding;
        protected global::System.Web.UI.WebControls.Image imgBuilding;
        protected global::System.Web.UI.WebControls.Label lblFloor;
        protected global::System.Web.UI.WebControls.DropDownList cboFloor;
        protected global::System.Web.UI.WebControls.Image imgFloor;
        protected global::System.Web.UI.WebControls.Label lblCompany;
        protected global::System.Web.UI.WebControls.DropDownList cboCompany;
        protected global::System.Web.UI.WebControls.Image imgCompany;
        protected global::System.Web.UI.WebControls.Label lblUserBirthdate;
        protected global::Telerik.WebControls.RadDatePicker cboUserBirthdate;
        protected global::System.Web.UI.WebControls.Button cmdUsersNext;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtUsers;
        protected global::System.Web.UI.WebControls.Panel pnlStationProfile;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlStationContent;
        protected global::System.Web.UI.WebControls.Button cmdStationNext;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtStationProfile;
        protected global::System.Web.UI.WebControls.Panel pnlAdditionalData;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlAdditionalContent;
        protected global::System.Web.UI.WebControls.Button cmdAdditionalNext;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtAdditional;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtAdditionalNumber;
        protected global::System.Web.UI.WebControls.Panel pnlFarewell;
        protected global::System.Web.UI.WebControls.Label txtFarewell;
        protected global::System.Web.UI.WebControls.Button cmdFarewellEnd;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtPcId;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtUserId;
        protected global::Telerik.WebControls.RadAjaxManager ajxManager;
        protected global::Telerik.WebControls.RadWindowManager rwmWindow;
        protected global::Telerik.WebControls.RadWindow rdwWinOne;
    }
}
