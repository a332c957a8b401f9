namespace Renlaza.GALVARA.Web.Console.Controls
{
    public partial class SharedResource
    {
        protected global::System.Web.UI.WebControls.Label lblTitulo;
        protected global::System.Web.UI.WebControls.Label lblSubTitulo;
        protected global::System.Web.UI.WebControls.CheckBox chkExportList;
        protected global::Telerik.WebControls.RadMenu RadMenuSharedresource;
        protected global::Telerik.WebControls.RadGrid grdSharedResource;
        protected global::System.Web.UI.WebControls.Label lblSubTituloOne;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxLogical;
        protected global::Telerik.WebControls.RadGrid grdPermissions;
    }
}
