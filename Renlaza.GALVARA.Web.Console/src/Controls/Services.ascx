<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.Services" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, Services %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<rad:RadMenu ID="RadMenuServices" runat="server" OnItemClick="RadMenuServices_ItemClick">
    <rad:RadMenuItem ID="RadMenuItemStopServices" runat="server" Text="<%$ Resources:Resource, StopService %>" Value="StopServices" />
    <rad:RadMenuItem ID="RadMenuItemStartServices" runat="server" Text="<%$ Resources:Resource, StartService %>" Value="StartServices" />
</rad:RadMenu>
<rad:RadGrid ID="grdServices" runat="server" AllowPaging="true" PageSize="15" OnNeedDataSource="grdServices_NeedDataSource"
    OnItemCreated="grdServices_ItemCreated" OnPageSizeChanged="grdServices_PageSizeChanged">
    <MasterTableView DataKeyNames="Pcid">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcid" UniqueName="PcId" Visible="false" />
            <rad:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Resource, Name %>" />
            <rad:GridBoundColumn DataField="Displayname" UniqueName="Displayname" HeaderText="<%$ Resources:Resource, DisplayName %>" />
            <rad:GridBoundColumn DataField="State" UniqueName="State" HeaderText="<%$ Resources:Resource, State %>" />
            <rad:GridBoundColumn DataField="Starttype" UniqueName="Starttype" HeaderText="<%$ Resources:Resource, StartType %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
