<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.RegisteredSoftware" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, Softwareserial %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<rad:RadGrid ID="grdRegisteredSoftware" runat="server" AllowPaging="true" PageSize="15" OnNeedDataSource="grdRegisteredSoftware_NeedDataSource"
    OnItemCreated="grdRegisteredSoftware_ItemCreated" OnPageSizeChanged="grdRegisteredSoftware_PageSizeChanged">
    <MasterTableView DataKeyNames="Pcid">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcid" UniqueName="PcId" Visible="false" />
            <rad:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Resource, Name %>" />
            <rad:GridBoundColumn DataField="Version" UniqueName="Version" HeaderText="<%$ Resources:Resource, Version %>" />
            <rad:GridBoundColumn DataField="Serialnumber" UniqueName="Serialnumber" HeaderText="<%$ Resources:Resource, SerialNumber %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
