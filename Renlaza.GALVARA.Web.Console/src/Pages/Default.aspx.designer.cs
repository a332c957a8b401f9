namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class Default
    {
        protected global::Telerik.WebControls.RadAjaxManager ajxManager;

        protected global::Telerik.WebControls.RadWindowManager RadWindowManager1;

        protected global::Telerik.WebControls.RadWindow RadWindow1;

        protected global::Telerik.WebControls.RadWindow RadWindow2;

        protected global::Telerik.WebControls.RadWindow RadWindow3;

        protected global::Telerik.WebControls.RadWindow RadWindow4;

        protected global::Telerik.WebControls.RadWindow RadWindow5;

        protected global::Telerik.WebControls.RadWindow RadWindow6;

        protected global::Telerik.WebControls.RadToolbar RadToolbar1;

        protected global::Telerik.WebControls.RadToolbarTemplateButton menu_app;

        protected global::Telerik.WebControls.RadToolbarTemplateButton combo_address;

        protected global::Telerik.WebControls.RadToolbarButton btnRefresh;

        protected global::Renlaza.GALVARA.Web.Console.Controls.Video Video1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.UnitMapping UnitMapping1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.SharedResource SharedResource1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.SetupInformation SetupInformation1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.Services Services1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.RunCommands RunCommands1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.RegisteredSoftware RegisteredSoftware1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.Processor Processor1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.PhysicalDisks PhysicalDisks1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.OS OS1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.NetworkPrinters NetworkPrinters1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.Network Network1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.Monitor Monitor1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.Memory Memory1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.Keyboard Keyboard1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.Files Files1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.BIOS BIOS1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.Sistema Sistema1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.Hardware Hardware1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.ChangeList ChangeList1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.DataAdditional DataAdditional1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.Software Software1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.SearchStations SearchStations1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.ChangePassword ChangePassword1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.Users Users1;

        protected global::Renlaza.GALVARA.Web.Console.Controls.LocalUsers LocalUsers1;
    }
}
