<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.UnitMapping" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, Mappeddrives %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<%-- Column 1 is the station name and column 2 its id (not offered): the search stores fields 1-2 under table 1. --%>
<rad:RadGrid ID="grdUnitMapping" runat="server" AllowPaging="true" PageSize="15" OnNeedDataSource="grdUnitMapping_NeedDataSource" OnItemCreated="grdUnitMapping_ItemCreated"
    OnPageSizeChanged="grdUnitMapping_PageSizeChanged">
    <MasterTableView DataKeyNames="Pcid">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcid" UniqueName="PcId" Visible="false" />
            <rad:GridBoundColumn DataField="Drive" UniqueName="Drive" HeaderText="<%$ Resources:Resource, Drive %>" />
            <rad:GridBoundColumn DataField="Remotepath" UniqueName="Remotepath" HeaderText="<%$ Resources:Resource, RemotePath %>" />
            <rad:GridBoundColumn DataField="Username" UniqueName="Username" HeaderText="<%$ Resources:Resource, UserName %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
