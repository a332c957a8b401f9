namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class StationProfile
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Label lblTitulo;
        protected System.Web.UI.WebControls.Label lblSubTitulo;
        protected System.Web.UI.WebControls.Label lblDescription;
        protected System.Web.UI.WebControls.TextBox txtDescription;
        protected System.Web.UI.WebControls.Label lblState;
        protected System.Web.UI.WebControls.Label lblStationWork;
        protected System.Web.UI.WebControls.TextBox txtStationWork;
        protected System.Web.UI.WebControls.Label lblDetailInventory;
        protected System.Web.UI.WebControls.Label lblStatePhysical;
        protected System.Web.UI.WebControls.Label lblLevel;
        protected System.Web.UI.WebControls.Label lblDateLoadInitial;
        protected Telerik.WebControls.RadComboBox cboStatePhysical;
        protected Telerik.WebControls.RadComboBox cboLevel;
        protected System.Web.UI.WebControls.TextBox txtDateLoadInitial;
        protected System.Web.UI.WebControls.Label lblDateInventory;
        protected System.Web.UI.WebControls.TextBox txtDateInventory;
        protected System.Web.UI.WebControls.Label lblDetailUser;
        protected System.Web.UI.WebControls.Label lblName;
        protected System.Web.UI.WebControls.Label lblTelephoneOne;
        protected System.Web.UI.WebControls.Label lblTelephoneTwo;
        protected System.Web.UI.WebControls.TextBox txtName;
        protected System.Web.UI.WebControls.Button cmdName;
        protected System.Web.UI.WebControls.TextBox txtTelephoneOne;
        protected System.Web.UI.WebControls.TextBox txtTelephoneTwo;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtUserId;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtUserAlias;
        protected System.Web.UI.WebControls.Label lblTelephoneThree;
        protected System.Web.UI.WebControls.Label lblExtention;
        protected System.Web.UI.WebControls.Label lblEmail;
        protected System.Web.UI.WebControls.TextBox txtTelephoneThree;
        protected System.Web.UI.WebControls.TextBox txtExtention;
        protected System.Web.UI.WebControls.TextBox txtEmail;
        protected System.Web.UI.WebControls.Label lblLocation;
        protected System.Web.UI.WebControls.Label lblDepartment;
        protected System.Web.UI.WebControls.Label lblNumberDepartment;
        protected System.Web.UI.WebControls.Label lblCountry;
        protected Telerik.WebControls.RadComboBox cboDepartment;
        protected Telerik.WebControls.RadComboBox cboNumberDepartment;
        protected Telerik.WebControls.RadComboBox cboCountry;
        protected System.Web.UI.WebControls.Label lblCity;
        protected System.Web.UI.WebControls.Label lblOffice;
        protected System.Web.UI.WebControls.Label lblEdifice;
        protected Telerik.WebControls.RadComboBox cboCity;
        protected Telerik.WebControls.RadComboBox cboOffice;
        protected Telerik.WebControls.RadComboBox cboEdifice;
        protected System.Web.UI.WebControls.Label lblFloor;
        protected System.Web.UI.WebControls.Label lblBranch;
        protected Telerik.WebControls.RadComboBox cboFloor;
        protected Telerik.WebControls.RadComboBox cboBranch;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtStationId;
        protected System.Web.UI.WebControls.Button cmdEdit;
        protected System.Web.UI.WebControls.Button cmdApply;
        protected System.Web.UI.WebControls.Button cmdCancel;
        protected System.Web.UI.WebControls.Button cmdClose;
        protected Telerik.WebControls.RadAjaxManager ajxManager;
        protected Telerik.WebControls.RadWindowManager rwmWindow;
    }
}
