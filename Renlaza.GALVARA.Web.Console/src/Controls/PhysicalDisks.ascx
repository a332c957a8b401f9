<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.PhysicalDisks" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, Disks %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<%-- Column 1 is the station name and column 2 its id (not offered): the search stores fields 1-2 under table 1. --%>
<rad:RadGrid ID="grdPhysicalDisks" runat="server" AllowPaging="true" PageSize="15">
    <MasterTableView DataKeyNames="Pcid">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcid" UniqueName="PcId" Visible="false" />
            <rad:GridBoundColumn DataField="Model" UniqueName="Model" HeaderText="<%$ Resources:Resource, Model %>" />
            <rad:GridBoundColumn DataField="Interfacetype" UniqueName="Interfacetype" HeaderText="<%$ Resources:Resource, InterfaceType %>" />
            <rad:GridBoundColumn DataField="Serialnumber" UniqueName="Serialnumber" HeaderText="<%$ Resources:Resource, SerialNumber %>" />
            <rad:GridBoundColumn DataField="Size" UniqueName="Size" HeaderText="<%$ Resources:Resource, SizeGB %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
