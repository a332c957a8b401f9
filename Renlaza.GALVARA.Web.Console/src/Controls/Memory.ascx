<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.Memory" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, Memory %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<%-- Column 1 is the station name and column 2 its id (not offered): the search stores fields 1-2 under table 1. --%>
<rad:RadGrid ID="grdMemory" runat="server" AllowPaging="true" PageSize="15">
    <MasterTableView DataKeyNames="Pcid">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcid" UniqueName="PcId" Visible="false" />
            <rad:GridBoundColumn DataField="Totalmemory" UniqueName="Totalmemory" HeaderText="<%$ Resources:Resource, TotalMemory %>" />
            <rad:GridBoundColumn DataField="Availablememory" UniqueName="Availablememory" HeaderText="<%$ Resources:Resource, AvailableMemory %>" />
            <rad:GridBoundColumn DataField="Virtualmemory" UniqueName="Virtualmemory" HeaderText="<%$ Resources:Resource, VirtualMemory %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
