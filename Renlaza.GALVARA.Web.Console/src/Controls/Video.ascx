<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.Video" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, Video %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<%-- Column 1 is the station name and column 2 its id (not offered): the search stores fields 1-2 under table 1. --%>
<rad:RadGrid ID="grdVideo" runat="server" AllowPaging="true" PageSize="15" OnNeedDataSource="grdVideo_NeedDataSource" OnItemCreated="grdVideo_ItemCreated"
    OnPageSizeChanged="grdVideo_PageSizeChanged">
    <MasterTableView DataKeyNames="Pcid">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcid" UniqueName="PcId" Visible="false" />
            <rad:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Resource, Name %>" />
            <rad:GridBoundColumn DataField="Memory" UniqueName="Memory" HeaderText="<%$ Resources:Resource, VideoMemory %>" />
            <rad:GridBoundColumn DataField="Resolution" UniqueName="Resolution" HeaderText="<%$ Resources:Resource, Resolution %>" />
            <rad:GridBoundColumn DataField="Driverversion" UniqueName="Driverversion" HeaderText="<%$ Resources:Resource, DriverVersion %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
