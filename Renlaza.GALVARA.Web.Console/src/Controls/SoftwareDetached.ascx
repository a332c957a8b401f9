<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.SoftwareDetached" %>
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" Text="<%$ Resources:Resource, SoftwareDetached %>" />
<rad:RadMenu ID="RadMenuSoftwareDetached" runat="server" OnItemClick="RadMenuSoftwareDetached_ItemClick">
    <rad:RadMenuItem ID="DelSoftware" runat="server" Text="<%$ Resources:Resource, DeleteSoftware %>" Value="Delete" />
</rad:RadMenu>
<rad:RadGrid ID="grdSoftwareDetached" runat="server" AllowPaging="true" PageSize="10" OnNeedDataSource="grdSoftwareDetached_NeedDataSource"
    OnItemCreated="grdSoftwareDetached_ItemCreated" OnItemDataBound="grdSoftwareDetached_ItemDataBound" OnPageSizeChanged="grdSoftwareDetached_PageSizeChanged">
    <MasterTableView DataKeyNames="Id">
        <Columns>
            <rad:GridTemplateColumn UniqueName="Image">
                <ItemTemplate><asp:Image ID="Imageicon" runat="server" /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Resource, Name %>" />
            <rad:GridBoundColumn DataField="Version" UniqueName="Version" HeaderText="<%$ Resources:Resource, Version %>" />
            <rad:GridBoundColumn DataField="Publisher" UniqueName="Publisher" HeaderText="<%$ Resources:Resource, Publisher %>" />
            <rad:GridBoundColumn DataField="Uninstaller" UniqueName="Uninstaller" Visible="false" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
