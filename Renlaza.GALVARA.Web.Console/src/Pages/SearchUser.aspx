<%@ Page Language="C#" MasterPageFile="~/MasterPages/Search.Master" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.SearchUser" Title="GALVARA" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        /* The chosen users (Session["UsersSearch"]) go to the opener (Users.aspx), which adds them. */
        function CloseAndRebind() {
            var w = popupWindow();
            if (w && w.BrowserWindow.RebindGridUser) w.BrowserWindow.RebindGridUser();
            Close();
        }
    </script>
    <asp:Label ID="lblTitle" runat="server" CssClass="title" Text="<%$ Resources:Resource, SearchUser %>" />
    <rad:RadToolbar ID="RadToolbar1" runat="server" OnClick="RadToolbar1_OnClick">
        <rad:RadToolbarButton ID="RadToolbarButton1" runat="server" CommandName="Add" Text="<%$ Resources:Resource, AddCondition %>" />
        <rad:RadToolbarButton ID="RadToolbarButton2" runat="server" CommandName="Delete" Text="<%$ Resources:Resource, DeleteCondition %>" />
        <rad:RadToolbarButton ID="RadToolbarButton3" runat="server" CommandName="Search" Text="<%$ Resources:Resource, Search %>" />
        <rad:RadToolbarButton ID="RadToolbarButton4" runat="server" CommandName="Select" Text="<%$ Resources:Resource, Select %>" />
        <rad:RadToolbarButton ID="RadToolbarButton5" runat="server" CommandName="Close" Text="<%$ Resources:Resource, Close %>" />
    </rad:RadToolbar>
    <rad:RadAjaxPanel ID="RadAjaxPanel1" runat="server">
        <p><asp:Label ID="lblInstructions" runat="server" Text="<%$ Resources:Resource, SearchInstructions %>" /></p>
        <table>
            <tr>
                <td><asp:Label ID="lblFilterTitle" runat="server" Text="<%$ Resources:Resource, Field %>" /></td>
                <td><asp:Label ID="lblOperatorTitle" runat="server" Text="<%$ Resources:Resource, Operator %>" /></td>
                <td><asp:Label ID="lblCriteriaTitle" runat="server" Text="<%$ Resources:Resource, Value %>" /></td>
            </tr>
            <tr>
                <td><asp:DropDownList ID="cmboCriteria1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmboCriteria1_SelectedIndexChanged" /></td>
                <td><asp:DropDownList ID="cmboOperator" runat="server" /></td>
                <td><asp:TextBox ID="txtCriteria" runat="server" /><asp:DropDownList ID="cmbCatalog" runat="server" /></td>
            </tr>
        </table>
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
        <asp:Label ID="lblResultsTitle" runat="server" Text="<%$ Resources:Resource, Results %>" />
        <rad:RadGrid ID="grdResult" runat="server" AllowMultiRowSelection="true" AllowPaging="true" PageSize="10" OnNeedDataSource="RadGrid1_NeedDataSource">
            <MasterTableView DataKeyNames="CodeUser">
                <Columns>
                    <rad:GridBoundColumn DataField="Uname" HeaderText="<%$ Resources:Resource, Name %>" />
                    <rad:GridBoundColumn DataField="UserName" HeaderText="<%$ Resources:Resource, UserName %>" />
                    <rad:GridBoundColumn DataField="IdentityNumber" HeaderText="<%$ Resources:Resource, Identification %>" />
                    <rad:GridBoundColumn DataField="Email" HeaderText="<%$ Resources:Resource, Email %>" />
                    <rad:GridBoundColumn DataField="Phone1" HeaderText="<%$ Resources:Resource, Phone1 %>" />
                </Columns>
            </MasterTableView>
        </rad:RadGrid>
    </rad:RadAjaxPanel>
</asp:Content>
