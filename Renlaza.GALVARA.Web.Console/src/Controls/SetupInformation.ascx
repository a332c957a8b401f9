<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.SetupInformation" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, Setupinfo %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<%-- Column 1 is the station name and column 2 its id (not offered): the search stores fields 1-2 under table 1. --%>
<rad:RadGrid ID="grdSetupInformation" runat="server" AllowPaging="true" PageSize="15" OnNeedDataSource="grdSetupInformation_NeedDataSource" OnItemCreated="grdSetupInformation_ItemCreated"
    OnPageSizeChanged="grdSetupInformation_PageSizeChanged">
    <MasterTableView DataKeyNames="Pcid">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcid" UniqueName="PcId" Visible="false" />
            <rad:GridBoundColumn DataField="Manufacturer" UniqueName="Manufacturer" HeaderText="<%$ Resources:Resource, Manufacturer %>" />
            <rad:GridBoundColumn DataField="Model" UniqueName="Model" HeaderText="<%$ Resources:Resource, Model %>" />
            <rad:GridBoundColumn DataField="Serialnumber" UniqueName="Serialnumber" HeaderText="<%$ Resources:Resource, SerialNumber %>" />
            <rad:GridBoundColumn DataField="Systemtype" UniqueName="Systemtype" HeaderText="<%$ Resources:Resource, SystemType %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
