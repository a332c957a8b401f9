<%@ Page Language="C#" MasterPageFile="~/MasterPages/Search.Master" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.DetailClient" Title="GALVARA" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        /* The saved user (Session["cliente"]) is the one chosen: the opener (SearchClient.aspx) passes it on. */
        function CloseAndRebind() {
            var w = popupWindow();
            if (w && w.BrowserWindow.CloseAndRebind) w.BrowserWindow.CloseAndRebind(); else Close();
        }
        function Load() { var w = popupWindow(); if (w) w.SetTitle(); }
    </script>
    <rad:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <rad:RadWindowManager ID="RadWindowManager1" runat="server"><rad:RadWindow ID="RadWindow1" runat="server" /></rad:RadWindowManager>
    <rad:RadWindowManager ID="RadWindowManager2" runat="server"><rad:RadWindow ID="RadWindow3" runat="server" /></rad:RadWindowManager>
    <rad:AjaxLoadingPanel ID="AjaxLoadingPanel1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" CssClass="title" Text="<%$ Resources:Resource, UserRecord %>" />
    <rad:RadToolbar ID="RadToolbar1" runat="server" OnClick="RadToolbar1_OnClick">
        <rad:RadToolbarButton ID="RadToolbarButton1" runat="server" CommandName="Nuevo" Text="<%$ Resources:Resource, Save %>" />
        <rad:RadToolbarButton ID="RadToolbarButton2" runat="server" CommandName="Actualizar" Text="<%$ Resources:Resource, Save %>" />
        <rad:RadToolbarButton ID="RadToolbarButton3" runat="server" CommandName="Cancelar" Text="<%$ Resources:Resource, Close %>" />
    </rad:RadToolbar>
    <rad:RadAjaxPanel ID="RadAjaxPanel1" runat="server">
        <rad:RadTabStrip ID="RadTabStrip1" runat="server" MultiPageID="RadMultiPage1" SelectedIndex="0">
            <rad:Tab ID="Tab1" runat="server" Text="<%$ Resources:Resource, User %>" />
            <rad:Tab ID="Tab2" runat="server" Text="<%$ Resources:Resource, Location %>" />
            <rad:Tab ID="Tab3" runat="server" Text="<%$ Resources:Resource, Additionaldata %>" />
        </rad:RadTabStrip>
        <asp:Label ID="lblRequired" runat="server" CssClass="subtitle" Text="<%$ Resources:Resource, RequiredFields %>" />
        <rad:RadMultiPage ID="RadMultiPage1" runat="server" SelectedIndex="0">
            <rad:PageView ID="PageView1" runat="server">
                <table>
                    <tr>
                        <td><asp:Label ID="lblNombre" runat="server" Text="<%$ Resources:Resource, Name %>" /> *</td>
                        <td><asp:TextBox ID="txtNombre" runat="server" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtNombre" Text="*" /></td>
                        <td rowspan="5"><asp:Image ID="Image1" runat="server" ImageUrl='<%# PhotoUrl() %>' Width="96px" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblUserName" runat="server" Text="<%$ Resources:Resource, UserName %>" /> *</td>
                        <td><asp:TextBox ID="txtUserName" runat="server" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtUserName" Text="*" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblClave" runat="server" Text="<%$ Resources:Resource, Password %>" /></td>
                        <td><asp:TextBox ID="txtClave" runat="server" TextMode="Password" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblConfirmeClave" runat="server" Text="<%$ Resources:Resource, ConfirmPassword %>" /></td>
                        <td><asp:TextBox ID="txtConfirmeClave" runat="server" TextMode="Password" />
                            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtClave" ControlToCompare="txtConfirmeClave" Text="<%$ Resources:Resource, PassNoWrite %>" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblRoles" runat="server" Text="<%$ Resources:Resource, Roles %>" /></td>
                        <td><asp:CheckBox ID="chkBoxUsuarioEspec" runat="server" AutoPostBack="true" OnCheckedChanged="chkBoxUsuarioEspec_CheckedChanged" Text="<%$ Resources:Resource, WorkGroupUser %>" />
                            <asp:CheckBox ID="chkBoxUsuario" runat="server" Text="<%$ Resources:Resource, RegularUser %>" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblGrupoTrabajo" runat="server" Text="<%$ Resources:Resource, WorkGroup %>" Visible="false" /></td>
                        <td><asp:DropDownList ID="cmboGrpEspecia" runat="server" DataSourceID="ObjectDataSource9" DataTextField="Name" DataValueField="Id" Visible="false" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblFoto" runat="server" Text="<%$ Resources:Resource, Photo %>" /></td>
                        <td colspan="2"><asp:FileUpload ID="FileUpload1" runat="server" /></td>
                    </tr>
                </table>
            </rad:PageView>
            <rad:PageView ID="PageView2" runat="server">
                <table>
                    <tr>
                        <td><asp:Label ID="lblMail" runat="server" Text="<%$ Resources:Resource, Email %>" /> *</td>
                        <td><asp:TextBox ID="txtMail" runat="server" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator15" runat="server" ControlToValidate="txtMail" Text="*" /></td>
                        <td><asp:Label ID="Label17" runat="server" Text="<%$ Resources:Resource, BirthDate %>" /></td>
                        <td><rad:RadDateTimePicker ID="DateIniTextBox" runat="server" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblDocumentType" runat="server" Text="<%$ Resources:Resource, IdentificationType %>" /></td>
                        <td><asp:DropDownList ID="cmbTypeId" runat="server" DataSourceID="ObjectDataSource8" DataTextField="Value" DataValueField="Value" AppendDataBoundItems="true"><asp:ListItem Value="" Text="" /></asp:DropDownList></td>
                        <td><asp:Label ID="lblIdentificationNumber" runat="server" Text="<%$ Resources:Resource, Identification %>" /> *</td>
                        <td><asp:TextBox ID="txtIdentification" runat="server" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator16" runat="server" ControlToValidate="txtIdentification" Text="*" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblCountry" runat="server" Text="<%$ Resources:Resource, Country %>" /></td>
                        <td><asp:DropDownList ID="cmbCountry" runat="server" DataSourceID="ObjectDataSource1" DataTextField="ItemName" DataValueField="ItemId" AppendDataBoundItems="true"><asp:ListItem Value="0" Text="" /></asp:DropDownList></td>
                        <td><asp:Label ID="lblCity" runat="server" Text="<%$ Resources:Resource, City %>" /></td>
                        <td><asp:DropDownList ID="cmbCity" runat="server" DataSourceID="ObjectDataSource2" DataTextField="ItemName" DataValueField="ItemId" AppendDataBoundItems="true"><asp:ListItem Value="0" Text="" /></asp:DropDownList></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblSite" runat="server" Text="<%$ Resources:Resource, Site %>" /></td>
                        <td><asp:DropDownList ID="cmbSite" runat="server" DataSourceID="ObjectDataSource3" DataTextField="ItemName" DataValueField="ItemId" AppendDataBoundItems="true"><asp:ListItem Value="0" Text="" /></asp:DropDownList></td>
                        <td><asp:Label ID="lblBuilding" runat="server" Text="<%$ Resources:Resource, Building %>" /></td>
                        <td><asp:DropDownList ID="cmbBulding" runat="server" DataSourceID="ObjectDataSource4" DataTextField="ItemName" DataValueField="ItemId" AppendDataBoundItems="true"><asp:ListItem Value="0" Text="" /></asp:DropDownList></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblFloor" runat="server" Text="<%$ Resources:Resource, Floor %>" /></td>
                        <td><asp:DropDownList ID="cmbFloor" runat="server" DataSourceID="ObjectDataSource5" DataTextField="ItemName" DataValueField="ItemId" AppendDataBoundItems="true"><asp:ListItem Value="0" Text="" /></asp:DropDownList></td>
                        <td><asp:Label ID="lblNoDpto" runat="server" Text="<%$ Resources:Resource, DepartmentNumber %>" /></td>
                        <td><asp:DropDownList ID="cmbNumDepto" runat="server" DataSourceID="ObjectDataSource6" DataTextField="ItemName" DataValueField="ItemId" AppendDataBoundItems="true"><asp:ListItem Value="0" Text="" /></asp:DropDownList></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblDepartment" runat="server" Text="<%$ Resources:Resource, Department %>" /></td>
                        <td><asp:DropDownList ID="cmbDepto" runat="server" DataSourceID="ObjectDataSource7" DataTextField="ItemName" DataValueField="ItemId" AppendDataBoundItems="true"><asp:ListItem Value="0" Text="" /></asp:DropDownList></td>
                        <td><asp:Label ID="lblMobil" runat="server" Text="<%$ Resources:Resource, Mobile %>" /> *</td>
                        <td><asp:TextBox ID="txtMobil" runat="server" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator17" runat="server" ControlToValidate="txtMobil" Text="*" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblAddress1" runat="server" Text="<%$ Resources:Resource, Address1 %>" /> *</td>
                        <td><asp:TextBox ID="txtAddress1" runat="server" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator18" runat="server" ControlToValidate="txtAddress1" Text="*" /></td>
                        <td><asp:Label ID="lblAddress2" runat="server" Text="<%$ Resources:Resource, Address2 %>" /></td>
                        <td><asp:TextBox ID="txtAddress2" runat="server" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblPhone1" runat="server" Text="<%$ Resources:Resource, Phone1 %>" /> *</td>
                        <td><asp:TextBox ID="txtPhone1" runat="server" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator19" runat="server" ControlToValidate="txtPhone1" Text="*" /></td>
                        <td><asp:Label ID="lblPhone2" runat="server" Text="<%$ Resources:Resource, Phone2 %>" /></td>
                        <td><asp:TextBox ID="txtPhone2" runat="server" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblPhone3" runat="server" Text="<%$ Resources:Resource, Phone3 %>" /></td>
                        <td><asp:TextBox ID="txtPhone3" runat="server" /></td>
                        <td><asp:Label ID="lblExt" runat="server" Text="<%$ Resources:Resource, Extension %>" /> *</td>
                        <td><asp:TextBox ID="txtExt" runat="server" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator20" runat="server" ControlToValidate="txtExt" Text="*" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblFax" runat="server" Text="<%$ Resources:Resource, Fax %>" /></td>
                        <td><asp:TextBox ID="txtFax" runat="server" /></td>
                    </tr>
                </table>
            </rad:PageView>
            <rad:PageView ID="PageView3" runat="server">
                <table>
                    <tr><td><asp:Label ID="lblField1" runat="server" Text="1" /></td><td><asp:TextBox ID="Field1TextBox" runat="server" /></td>
                        <td><asp:Label ID="lblField2" runat="server" Text="2" /></td><td><asp:TextBox ID="Field2TextBox" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblField3" runat="server" Text="3" /></td><td><asp:TextBox ID="Field3TextBox" runat="server" /></td>
                        <td><asp:Label ID="lblField4" runat="server" Text="4" /></td><td><asp:TextBox ID="Field4TextBox" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblField5" runat="server" Text="5" /></td><td><asp:TextBox ID="Field5TextBox" runat="server" /></td>
                        <td><asp:Label ID="lblField6" runat="server" Text="6" /></td><td><asp:TextBox ID="Field6TextBox" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblField7" runat="server" Text="7" /></td><td><asp:TextBox ID="Field7TextBox" runat="server" /></td>
                        <td><asp:Label ID="lblField8" runat="server" Text="8" /></td><td><asp:TextBox ID="Field8TextBox" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblField9" runat="server" Text="9" /></td><td><asp:TextBox ID="Field9TextBox" runat="server" /></td>
                        <td><asp:Label ID="lblField10" runat="server" Text="10" /></td><td><asp:TextBox ID="Field10TextBox" runat="server" /></td></tr>
                </table>
            </rad:PageView>
        </rad:RadMultiPage>
    </rad:RadAjaxPanel>
    <%-- The combos' lists: the facade's catalogs. --%>
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="Renlaza.GALVARA.Business.Facade.Settings" SelectMethod="ListCountries" />
    <asp:ObjectDataSource ID="ObjectDataSource2" runat="server" TypeName="Renlaza.GALVARA.Business.Facade.Settings" SelectMethod="ListCities" />
    <asp:ObjectDataSource ID="ObjectDataSource3" runat="server" TypeName="Renlaza.GALVARA.Business.Facade.Settings" SelectMethod="ListSites" />
    <asp:ObjectDataSource ID="ObjectDataSource4" runat="server" TypeName="Renlaza.GALVARA.Business.Facade.Settings" SelectMethod="ListBuildings" />
    <asp:ObjectDataSource ID="ObjectDataSource5" runat="server" TypeName="Renlaza.GALVARA.Business.Facade.Settings" SelectMethod="ListFloors" />
    <asp:ObjectDataSource ID="ObjectDataSource6" runat="server" TypeName="Renlaza.GALVARA.Business.Facade.Settings" SelectMethod="ListNumberDep" />
    <asp:ObjectDataSource ID="ObjectDataSource7" runat="server" TypeName="Renlaza.GALVARA.Business.Facade.Settings" SelectMethod="ListDepartaments" />
    <asp:ObjectDataSource ID="ObjectDataSource8" runat="server" TypeName="Renlaza.GALVARA.Business.Facade.Catalogs" SelectMethod="List">
        <SelectParameters><asp:Parameter Name="description" DefaultValue="IDENTIFICATIONTYPE" /></SelectParameters>
    </asp:ObjectDataSource>
    <asp:ObjectDataSource ID="ObjectDataSource9" runat="server" TypeName="Renlaza.GALVARA.Business.Facade.Authorization" SelectMethod="ListProfiles" />
</asp:Content>
<script runat="server">
    /// <summary>
    /// The user's photo as the file store serves it (setting 300's URL; DetailClient puts it in ServiceDesk/Photos/{id}).
    /// </summary>
    protected string PhotoUrl()
    {
        int id = int.Parse(Request.Params["Id"]);
        var user = new Renlaza.GALVARA.Business.Facade.User().GetObject(id);
        return user == null || user.Photo == null || user.Photo == "sinfoto.jpg" ? ""
            : new Renlaza.GALVARA.Business.Facade.Settings().GetSettings(300) + "ServiceDesk/Photos/" + id + "/" + user.Photo.Replace(" ", "_");
    }
</script>
