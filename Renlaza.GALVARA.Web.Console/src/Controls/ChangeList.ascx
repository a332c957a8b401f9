<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.ChangeList" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, Alarms %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<rad:RadMenu ID="RadMenuChangeList" runat="server" OnItemClick="RadMenuChangeList_ItemClick">
    <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, SendMailAlert %>" Value="SendMail" />
</rad:RadMenu>
<rad:RadGrid ID="grdChangeList" runat="server" AllowPaging="true" PageSize="15">
    <MasterTableView DataKeyNames="Pcid">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcid" UniqueName="PcId" Visible="false" />
            <rad:GridBoundColumn DataField="Category" UniqueName="Category" HeaderText="<%$ Resources:Resource, Category %>" />
            <rad:GridBoundColumn DataField="Description" UniqueName="Description" HeaderText="<%$ Resources:Resource, Description %>" />
            <rad:GridBoundColumn DataField="Date" UniqueName="Date" HeaderText="<%$ Resources:Resource, Date %>" DataFormatString="{0:g}" />
            <rad:GridBoundColumn DataField="Comments" UniqueName="Comments" HeaderText="<%$ Resources:Resource, Comments %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
