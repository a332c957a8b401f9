<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.SoftwareSummary" %>
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<asp:CheckBox ID="chkExportList" runat="server" Text="<%$ Resources:Resource, Export %>" />
<rad:RadGrid ID="grdSoftwaresummarystation" runat="server" AllowPaging="true" PageSize="10" OnNeedDataSource="grdSoftwaresummarystation_NeedDataSource"
    OnItemCreated="grdSoftwaresummarystation_ItemCreated" OnPageSizeChanged="grdSoftwaresummarystation_PageSizeChanged">
    <MasterTableView DataKeyNames="Pcid">
        <Columns>
            <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
            <rad:GridBoundColumn DataField="Pcaliasname" UniqueName="Pcaliasname" HeaderText="<%$ Resources:Resource, Alias %>" />
            <rad:GridBoundColumn DataField="Total" UniqueName="Total" HeaderText="<%$ Resources:Resource, Total %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
<asp:Label ID="lblSubTituloOne" runat="server" CssClass="subtitle" />
<asp:CheckBox ID="CheckBoxLogical" runat="server" Text="<%$ Resources:Resource, Export %>" Checked="true" />
<rad:RadGrid ID="grdSoftwaresummary" runat="server" AllowPaging="true" PageSize="10" OnNeedDataSource="grdSoftwaresummary_NeedDataSource"
    OnItemCreated="grdSoftwaresummary_ItemCreated">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn DataField="Swname" UniqueName="Swname" HeaderText="<%$ Resources:Resource, Name %>" />
            <rad:GridBoundColumn DataField="Publisher" UniqueName="Publisher" HeaderText="<%$ Resources:Resource, Publisher %>" />
            <rad:GridBoundColumn DataField="Total" UniqueName="Total" HeaderText="<%$ Resources:Resource, Total %>" />
        </Columns>
    </MasterTableView>
</rad:RadGrid>
