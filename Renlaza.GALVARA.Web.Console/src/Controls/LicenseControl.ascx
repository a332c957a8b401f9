<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.Common.Controls.LicenseControl" %>
<table>
    <tr><td><asp:Literal runat="server" Text="<%$ Resources:Resource, Licenses %>" /></td><td><asp:Label ID="lblTotal" runat="server" /></td></tr>
    <tr><td><asp:Literal runat="server" Text="<%$ Resources:Resource, NamedUsers %>" /></td><td><asp:Label ID="lblTotalNamed" runat="server" /></td></tr>
</table>
<asp:TextBox ID="txtUserName" runat="server" />
<asp:Button ID="btnAddNamed" runat="server" Text="<%$ Resources:Resource, AddNamedUser %>" OnClick="btnAddNamed_Click" />
<asp:Button ID="btnDeleteNamed" runat="server" Text="<%$ Resources:Resource, DeleteNamedUser %>" OnClick="btnDeleteNamed_Click" />
<asp:Button ID="btnFree" runat="server" Text="<%$ Resources:Resource, FreeLicense %>" OnClick="btnFree_Click" />
<rad:RadGrid ID="grdNamedUsers" runat="server">
    <MasterTableView DataKeyNames="Login">
        <Columns>
            <rad:GridBoundColumn DataField="Login" UniqueName="Login" HeaderText="<%$ Resources:Resource, UserName %>" />
            <rad:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Resource, Name %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
