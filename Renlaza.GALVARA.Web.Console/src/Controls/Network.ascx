<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.Network" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, IP %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<%-- Column 1 is the station name and column 2 its id (not offered): the search stores fields 1-2 under table 1. --%>
<rad:RadGrid ID="grdNetwork" runat="server" AllowPaging="true" PageSize="15">
    <MasterTableView DataKeyNames="Pcid">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcid" UniqueName="PcId" Visible="false" />
            <rad:GridBoundColumn DataField="Description" UniqueName="Description" HeaderText="<%$ Resources:Resource, Description %>" />
            <rad:GridBoundColumn DataField="Ipaddress" UniqueName="Ipaddress" HeaderText="<%$ Resources:Resource, IpAddress %>" />
            <rad:GridBoundColumn DataField="Netmask" UniqueName="Netmask" HeaderText="<%$ Resources:Resource, Netmask %>" />
            <rad:GridBoundColumn DataField="Gateway" UniqueName="Gateway" HeaderText="<%$ Resources:Resource, Gateway %>" />
            <rad:GridBoundColumn DataField="Macaddress" UniqueName="Macaddress" HeaderText="<%$ Resources:Resource, MacAddress %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
