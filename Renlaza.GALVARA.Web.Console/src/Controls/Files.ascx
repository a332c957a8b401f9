<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.Files" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, Files %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<asp:DropDownList ID="cboCategory" runat="server" />
<rad:RadGrid ID="grdFiles" runat="server" AllowPaging="true" PageSize="15">
    <MasterTableView DataKeyNames="Pcid">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcid" UniqueName="PcId" Visible="false" />
            <rad:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Resource, Name %>" />
            <rad:GridBoundColumn DataField="Extension" UniqueName="Extension" HeaderText="<%$ Resources:Resource, Extension %>" />
            <rad:GridBoundColumn DataField="Path" UniqueName="Path" HeaderText="<%$ Resources:Resource, Path %>" />
            <rad:GridBoundColumn DataField="Size" UniqueName="Size" HeaderText="<%$ Resources:Resource, Size %>" />
            <rad:GridBoundColumn DataField="Date" UniqueName="Date" HeaderText="<%$ Resources:Resource, Date %>" DataFormatString="{0:g}" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
