<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.Sistema" %>
<rad:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, System %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<rad:RadMenu ID="RadMenuSystem" runat="server" OnItemClick="RadMenuSystem_ItemClick">
    <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, StationWindow %>" Value="RunPcBrowser" />
</rad:RadMenu>
<rad:RadGrid ID="grdSystem" runat="server" AllowPaging="true" PageSize="15" OnNeedDataSource="grdSystem_NeedDataSource"
    OnItemDataBound="grdSystem_ItemDataBound" OnItemCreated="grdSystem_ItemCreated" OnPageSizeChanged="grdSystem_PageSizeChanged">
    <MasterTableView DataKeyNames="Pcid">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcaliasname" UniqueName="Pcaliasname" HeaderText="<%$ Resources:Resource, Alias %>" />
            <rad:GridBoundColumn DataField="Username" UniqueName="Username" HeaderText="<%$ Resources:Resource, User %>" />
            <rad:GridBoundColumn DataField="Ipaddress" UniqueName="Ipaddress" HeaderText="<%$ Resources:Resource, IpAddress %>" />
            <rad:GridBoundColumn DataField="AssetDate" UniqueName="AssetDate" HeaderText="<%$ Resources:Resource, LastInventory %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
