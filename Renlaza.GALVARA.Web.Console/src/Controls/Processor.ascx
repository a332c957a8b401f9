<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.Processor" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, Processor %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<%-- Column 1 is the station name and column 2 its id (not offered): the search stores fields 1-2 under table 1. --%>
<rad:RadGrid ID="grdProcessor" runat="server" AllowPaging="true" PageSize="15" OnNeedDataSource="grdProcessor_NeedDataSource" OnItemCreated="grdProcessor_ItemCreated"
    OnPageSizeChanged="grdProcessor_PageSizeChanged">
    <MasterTableView DataKeyNames="Pcid">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcid" UniqueName="PcId" Visible="false" />
            <rad:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Resource, Name %>" />
            <rad:GridBoundColumn DataField="Manufacturer" UniqueName="Manufacturer" HeaderText="<%$ Resources:Resource, Manufacturer %>" />
            <rad:GridBoundColumn DataField="Speed" UniqueName="Speed" HeaderText="<%$ Resources:Resource, Speed %>" />
            <rad:GridBoundColumn DataField="Cores" UniqueName="Cores" HeaderText="<%$ Resources:Resource, Cores %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
