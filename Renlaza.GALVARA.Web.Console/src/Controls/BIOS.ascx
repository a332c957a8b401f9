<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.BIOS" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, BIOS %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<%-- Column 1 is the station name and column 2 its id (not offered): the search stores fields 1-2 under table 1. --%>
<rad:RadGrid ID="grdBIOS" runat="server" AllowPaging="true" PageSize="15">
    <MasterTableView DataKeyNames="Pcid">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcid" UniqueName="PcId" Visible="false" />
            <rad:GridBoundColumn DataField="Manufacturer" UniqueName="Manufacturer" HeaderText="<%$ Resources:Resource, Manufacturer %>" />
            <rad:GridBoundColumn DataField="Version" UniqueName="Version" HeaderText="<%$ Resources:Resource, Version %>" />
            <rad:GridBoundColumn DataField="Serialnumber" UniqueName="Serialnumber" HeaderText="<%$ Resources:Resource, SerialNumber %>" />
            <rad:GridBoundColumn DataField="Releasedate" UniqueName="Releasedate" HeaderText="<%$ Resources:Resource, ReleaseDate %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
