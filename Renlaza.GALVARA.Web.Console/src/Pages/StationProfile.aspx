<%@ Page Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.StationProfile" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>GALVARA</title>
    <link href="~/Styles/Console.css" rel="stylesheet" type="text/css" runat="server" />
</head>
<body>
    <script type="text/javascript" src="<%= ResolveClientUrl("~/Scripts/Console.js") %>"></script>
    <form id="form1" runat="server">
        <rad:RadAjaxManager ID="ajxManager" runat="server" OnAjaxRequest="ajxManager_AjaxRequest" />
        <%-- SearchClient.aspx (cmdName) opens here and sends "RefreshUser" back when a user is chosen. --%>
        <rad:RadWindowManager ID="rwmWindow" runat="server" />
        <asp:Label ID="lblTitulo" runat="server" CssClass="title" />
        <asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
        <input type="hidden" id="txtStationId" runat="server" />
        <input type="hidden" id="txtUserId" runat="server" />
        <input type="hidden" id="txtUserAlias" runat="server" />
        <table class="form">
            <tr><th colspan="4"><asp:Label ID="lblState" runat="server" Text="<%$ Resources:Resource, StationName %>" /></th></tr>
            <tr>
                <td><asp:Label ID="lblStationWork" runat="server" Text="<%$ Resources:Resource, Alias %>" /></td>
                <td><asp:TextBox ID="txtStationWork" runat="server" Enabled="false" /></td>
                <td><asp:Label ID="lblDescription" runat="server" Text="<%$ Resources:Resource, Description %>" /></td>
                <td><asp:TextBox ID="txtDescription" runat="server" /></td>
            </tr>
            <tr><th colspan="4"><asp:Label ID="lblDetailInventory" runat="server" Text="<%$ Resources:Resource, Inventory %>" /></th></tr>
            <tr>
                <td><asp:Label ID="lblStatePhysical" runat="server" Text="<%$ Resources:Resource, PhysicalState %>" /></td>
                <td><rad:RadComboBox ID="cboStatePhysical" runat="server" /></td>
                <td><asp:Label ID="lblLevel" runat="server" Text="<%$ Resources:Resource, PermissionLevel %>" /></td>
                <td><rad:RadComboBox ID="cboLevel" runat="server" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblDateLoadInitial" runat="server" Text="<%$ Resources:Resource, FirstInventory %>" /></td>
                <td><asp:TextBox ID="txtDateLoadInitial" runat="server" /></td>
                <td><asp:Label ID="lblDateInventory" runat="server" Text="<%$ Resources:Resource, LastInventory %>" /></td>
                <td><asp:TextBox ID="txtDateInventory" runat="server" /></td>
            </tr>
            <tr><th colspan="4"><asp:Label ID="lblDetailUser" runat="server" Text="<%$ Resources:Resource, User %>" /></th></tr>
            <tr>
                <td><asp:Label ID="lblName" runat="server" Text="<%$ Resources:Resource, Name %>" /></td>
                <td colspan="3"><asp:TextBox ID="txtName" runat="server" />
                    <asp:Button ID="cmdName" runat="server" Text="..." OnClick="cmdName_Click" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblTelephoneOne" runat="server" Text="<%$ Resources:Resource, Phone1 %>" /></td>
                <td><asp:TextBox ID="txtTelephoneOne" runat="server" /></td>
                <td><asp:Label ID="lblTelephoneTwo" runat="server" Text="<%$ Resources:Resource, Phone2 %>" /></td>
                <td><asp:TextBox ID="txtTelephoneTwo" runat="server" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblTelephoneThree" runat="server" Text="<%$ Resources:Resource, Phone3 %>" /></td>
                <td><asp:TextBox ID="txtTelephoneThree" runat="server" /></td>
                <td><asp:Label ID="lblExtention" runat="server" Text="<%$ Resources:Resource, Extension %>" /></td>
                <td><asp:TextBox ID="txtExtention" runat="server" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblEmail" runat="server" Text="<%$ Resources:Resource, Email %>" /></td>
                <td colspan="3"><asp:TextBox ID="txtEmail" runat="server" /></td>
            </tr>
            <tr><th colspan="4"><asp:Label ID="lblLocation" runat="server" Text="<%$ Resources:Resource, Location %>" /></th></tr>
            <tr>
                <td><asp:Label ID="lblDepartment" runat="server" Text="<%$ Resources:Resource, Department %>" /></td>
                <td><rad:RadComboBox ID="cboDepartment" runat="server" /></td>
                <td><asp:Label ID="lblNumberDepartment" runat="server" Text="<%$ Resources:Resource, DepartmentNumber %>" /></td>
                <td><rad:RadComboBox ID="cboNumberDepartment" runat="server" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblCountry" runat="server" Text="<%$ Resources:Resource, Country %>" /></td>
                <td><rad:RadComboBox ID="cboCountry" runat="server" /></td>
                <td><asp:Label ID="lblCity" runat="server" Text="<%$ Resources:Resource, City %>" /></td>
                <td><rad:RadComboBox ID="cboCity" runat="server" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblOffice" runat="server" Text="<%$ Resources:Resource, Site %>" /></td>
                <td><rad:RadComboBox ID="cboOffice" runat="server" /></td>
                <td><asp:Label ID="lblEdifice" runat="server" Text="<%$ Resources:Resource, Building %>" /></td>
                <td><rad:RadComboBox ID="cboEdifice" runat="server" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblFloor" runat="server" Text="<%$ Resources:Resource, Floor %>" /></td>
                <td><rad:RadComboBox ID="cboFloor" runat="server" /></td>
                <td><asp:Label ID="lblBranch" runat="server" Text="<%$ Resources:Resource, Company %>" /></td>
                <td><rad:RadComboBox ID="cboBranch" runat="server" /></td>
            </tr>
        </table>
        <asp:Button ID="cmdEdit" runat="server" Text="<%$ Resources:Resource, Edit %>" OnClick="cmdEdit_Click" />
        <asp:Button ID="cmdApply" runat="server" Text="<%$ Resources:Resource, Apply %>" OnClick="cmdApply_Click" />
        <asp:Button ID="cmdCancel" runat="server" Text="<%$ Resources:Resource, Cancel %>" OnClick="cmdCancel_Click" />
        <asp:Button ID="cmdClose" runat="server" Text="<%$ Resources:Resource, Close %>" OnClick="cmdClose_Click" />
    </form>
</body>
</html>
