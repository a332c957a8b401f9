<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.RunCommands" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, Startupcommands %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<%-- Column 1 is the station name and column 2 its id (not offered): the search stores fields 1-2 under table 1. --%>
<rad:RadGrid ID="grdRunCommands" runat="server" AllowPaging="true" PageSize="15" OnNeedDataSource="grdRunCommands_NeedDataSource" OnItemCreated="grdRunCommands_ItemCreated"
    OnPageSizeChanged="grdRunCommands_PageSizeChanged">
    <MasterTableView DataKeyNames="Pcid">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcid" UniqueName="PcId" Visible="false" />
            <rad:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Resource, Name %>" />
            <rad:GridBoundColumn DataField="Command" UniqueName="Command" HeaderText="<%$ Resources:Resource, Command %>" />
            <rad:GridBoundColumn DataField="Location" UniqueName="Location" HeaderText="<%$ Resources:Resource, Location %>" />
            <rad:GridBoundColumn DataField="Username" UniqueName="Username" HeaderText="<%$ Resources:Resource, UserName %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
