<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.LocalUsers" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, LocalUsersAndGroups %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<rad:RadGrid ID="grdLocalUsers" runat="server" AllowPaging="true" PageSize="15">
    <MasterTableView DataKeyNames="Pcid">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcid" UniqueName="PcId" Visible="false" />
            <rad:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Resource, Name %>" />
            <rad:GridBoundColumn DataField="Type" UniqueName="Type" HeaderText="<%$ Resources:Resource, Type %>" />
            <rad:GridBoundColumn DataField="Domain" UniqueName="Domain" HeaderText="<%$ Resources:Resource, Domain %>" />
            <rad:GridBoundColumn DataField="Description" UniqueName="Description" HeaderText="<%$ Resources:Resource, Description %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
