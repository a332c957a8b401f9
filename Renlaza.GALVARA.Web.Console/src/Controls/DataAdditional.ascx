<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.DataAdditional" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, Additionaldata %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<%-- The code adds a column for each additional field that has a name. --%>
<rad:RadGrid ID="grdDataAdditional" runat="server" AllowPaging="true" PageSize="15">
    <MasterTableView DataKeyNames="Pcid">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcid" UniqueName="PcId" Visible="false" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
