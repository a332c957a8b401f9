<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.SearchStations" %>
<asp:Label ID="lblSubTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, Findstations %>" />
<rad:RadToolbar ID="RadToolbar1" runat="server" OnClick="RadToolbar1_OnClick">
    <rad:RadToolbarButton ID="RadToolbarButton1" runat="server" CommandName="Add" Text="<%$ Resources:Resource, AddCondition %>" />
    <rad:RadToolbarButton ID="RadToolbarButton4" runat="server" CommandName="Delete" Text="<%$ Resources:Resource, DeleteCondition %>" />
    <rad:RadToolbarButton ID="RadToolbarButton3" runat="server" CommandName="Search" Text="<%$ Resources:Resource, Search %>" />
</rad:RadToolbar>
<rad:RadAjaxPanel ID="RadAjaxPanel1" runat="server">
    <asp:Label ID="lblInstructions" runat="server" CssClass="subtitle" Text="<%$ Resources:Resource, SearchInstructions %>" />
    <table>
        <tr>
            <td><asp:Label ID="lblFilterTitle" runat="server" Text="<%$ Resources:Resource, Field %>" /></td>
            <td><asp:Label ID="lblOperatorTitle" runat="server" Text="<%$ Resources:Resource, Operator %>" /></td>
            <td><asp:Label ID="lblCriteriaTitle" runat="server" Text="<%$ Resources:Resource, Value %>" /></td>
        </tr>
        <tr>
            <td><asp:DropDownList ID="cmboCriteria1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmboCriteria1_SelectedIndexChanged" /></td>
            <td><asp:DropDownList ID="cmboOperator" runat="server" /></td>
            <td><asp:TextBox ID="txtCriteria" runat="server" /><asp:DropDownList ID="cmbCatalog" runat="server" Visible="false" /></td>
        </tr>
    </table>
    <asp:CheckBox ID="chkTreeConfig" runat="server" Text="<%$ Resources:Resource, InChosenGroup %>" />
    <rad:RadGrid ID="grdCondition" runat="server" AllowMultiRowSelection="true" OnNeedDataSource="grdCondition_NeedDataSource">
        <MasterTableView>
            <Columns>
                <rad:GridClientSelectColumn UniqueName="chk" />
                <rad:GridBoundColumn DataField="FieldText" HeaderText="<%$ Resources:Resource, Field %>" />
                <rad:GridBoundColumn DataField="OperatorText" HeaderText="<%$ Resources:Resource, Operator %>" />
                <rad:GridBoundColumn DataField="ValueText" HeaderText="<%$ Resources:Resource, Value %>" />
            </Columns>
        </MasterTableView>
    </rad:RadGrid>
    <asp:Label ID="lblSubTituloOne" runat="server" CssClass="title" Text="<%$ Resources:Resource, Results %>" />
    <rad:RadMenu ID="RadMenuSystem" runat="server" OnItemClick="RadMenuSystem_ItemClick">
        <rad:RadMenuItem ID="RadMenuItemRunPcBrowser" runat="server" Text="<%$ Resources:Resource, StationWindow %>" Value="RunPcBrowser" />
    </rad:RadMenu>
    <rad:RadGrid ID="grdData" runat="server" AllowMultiRowSelection="true">
        <MasterTableView DataKeyNames="Id">
            <Columns>
                <rad:GridClientSelectColumn UniqueName="chk" />
                <rad:GridBoundColumn DataField="Id" UniqueName="ID" Visible="false" />
                <rad:GridBoundColumn DataField="Computername" HeaderText="<%$ Resources:Resource, StationName %>" />
                <rad:GridBoundColumn DataField="Pcaliasname" HeaderText="<%$ Resources:Resource, Alias %>" />
                <rad:GridBoundColumn DataField="Username" HeaderText="<%$ Resources:Resource, User %>" />
                <rad:GridBoundColumn DataField="Ipaddress" HeaderText="<%$ Resources:Resource, IpAddress %>" />
                <rad:GridBoundColumn DataField="AssetDate" HeaderText="<%$ Resources:Resource, LastInventory %>" />
            </Columns>
        </MasterTableView>
    </rad:RadGrid>
    <asp:Label ID="LblTittleCount" runat="server" Text="<%$ Resources:Resource, StationsFound %>" />
    <asp:Label ID="LblValueCount" runat="server" />
</rad:RadAjaxPanel>
<rad:RadWindowManager ID="RadWindowManager1" runat="server" />
<rad:AjaxLoadingPanel ID="AjaxLoadingPanel1" runat="server"><asp:Image ID="Image1" runat="server" ImageUrl="~/images/loading.gif" /></rad:AjaxLoadingPanel>
