<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.OS" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, OperatingSystems %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<%-- Column 1 is the station name and column 2 its id (not offered): the search stores fields 1-2 under table 1. --%>
<rad:RadGrid ID="grdOS" runat="server" AllowPaging="true" PageSize="15">
    <MasterTableView DataKeyNames="Pcid">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcid" UniqueName="PcId" Visible="false" />
            <rad:GridBoundColumn DataField="Opname" UniqueName="Opname" HeaderText="<%$ Resources:Resource, OperatingSystem %>" />
            <rad:GridBoundColumn DataField="Type" UniqueName="Type" HeaderText="<%$ Resources:Resource, Type %>" />
            <rad:GridBoundColumn DataField="Version" UniqueName="Version" HeaderText="<%$ Resources:Resource, Version %>" />
            <rad:GridBoundColumn DataField="Servicepack" UniqueName="Servicepack" HeaderText="<%$ Resources:Resource, ServicePack %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
