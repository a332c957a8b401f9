<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.SharedResource" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, Sharedresources %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<%-- The export takes the list whose box is checked (ActiveChecks keeps one checked). --%>
<asp:CheckBox ID="chkExportList" runat="server" Checked="true" Text="<%$ Resources:Resource, ExportThisList %>" />
<rad:RadMenu ID="RadMenuSharedresource" runat="server" OnItemClick="RadMenuSharedresource_ItemClick">
    <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, UnshareResource %>" Value="RemoveSharedResources" />
</rad:RadMenu>
<%-- Column 1 is the station name and column 2 its id (not offered): the search stores fields 1-2 under table 1. --%>
<rad:RadGrid ID="grdSharedResource" runat="server" AllowPaging="true" PageSize="15" EnablePostBackOnRowClick="true"
    OnNeedDataSource="grdSharedResource_NeedDataSource" OnItemCreated="grdSharedResource_ItemCreated" OnItemDataBound="grdSharedResource_ItemDataBound"
    OnSelectedIndexChanged="grdSharedResource_SelectedIndexChanged" OnPageSizeChanged="grdSharedResource_PageSizeChanged">
    <MasterTableView DataKeyNames="Pcid,Name">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcid" UniqueName="PcId" Visible="false" />
            <rad:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Resource, Name %>" />
            <rad:GridBoundColumn DataField="Path" UniqueName="Path" HeaderText="<%$ Resources:Resource, Path %>" />
            <rad:GridBoundColumn DataField="Type" UniqueName="Type" HeaderText="<%$ Resources:Resource, Type %>" />
            <rad:GridBoundColumn DataField="Description" UniqueName="Description" HeaderText="<%$ Resources:Resource, Description %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
<asp:Label ID="lblSubTituloOne" runat="server" CssClass="subtitle" />
<asp:CheckBox ID="CheckBoxLogical" runat="server" Text="<%$ Resources:Resource, ExportThisList %>" />
<rad:RadGrid ID="grdPermissions" runat="server" OnNeedDataSource="grdPermissions_NeedDataSource">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Resource, Name %>" />
            <rad:GridBoundColumn DataField="Account" UniqueName="Account" HeaderText="<%$ Resources:Resource, Account %>" />
            <rad:GridBoundColumn DataField="Permission" UniqueName="Permission" HeaderText="<%$ Resources:Resource, Permission %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
