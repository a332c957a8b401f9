<%@ Page Language="C#" MasterPageFile="~/MasterPages/DefaultPage.Master" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.Users" Title="GALVARA" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        /* SearchUser.aspx calls it when users were chosen (Session["UsersSearch"]): they are added as named users. */
        function RebindGridUser() { __doPostBack('<%= radUser.UniqueID %>', 'RebindGridUser'); }
    </script>
    <rad:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <rad:RadWindowManager ID="RadWindowManager1" runat="server">
        <rad:RadWindow ID="RadWindow1" runat="server" Width="700px" Height="480px" Modal="true" NavigateUrl="SearchUser.aspx" />
    </rad:RadWindowManager>
    <asp:Label ID="lblProyecto" runat="server" CssClass="caption" Text="<%$ Resources:Resource, NamedUsers %>" />
    <asp:Label ID="lblPageDescription" runat="server" CssClass="subtitle" Text="<%$ Resources:Resource, NamedUsersDescription %>" />
    <asp:Label ID="lblNoLice" runat="server" CssClass="title" />
    <rad:RadToolbar ID="RadToolbarSearchUser" runat="server" OnClick="RadToolbar1_OnClick">
        <rad:RadToolbarButton ID="RadToolbarButtonSearchUser" runat="server" Text="<%$ Resources:Resource, AddUsers %>" OnClientClick="radopen('SearchUser.aspx', 'RadWindow1')" />
        <rad:RadToolbarButton ID="RadToolbarDelete" runat="server" Text="<%$ Resources:Resource, Delete %>" OnClientClick="ajaxRequest('Delete')" />
    </rad:RadToolbar>
    <rad:RadGrid ID="radUser" runat="server" AllowPaging="true" PageSize="20" OnNeedDataSource="radUser_NeedDataSource">
        <MasterTableView DataKeyNames="Login">
            <Columns>
                <rad:GridBoundColumn DataField="Login" UniqueName="Login" HeaderText="<%$ Resources:Resource, UserName %>" />
                <rad:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Resource, Name %>" />
            </Columns>
        </MasterTableView>
    </rad:RadGrid>
    <rad:RadMenu ID="RadMenuUser" runat="server">
        <rad:RadMenuItem ID="Delete" runat="server" Text="<%$ Resources:Resource, Delete %>" NavigateUrl="javascript:ajaxRequest('Delete')" />
    </rad:RadMenu>
    <rad:AjaxLoadingPanel ID="AjaxLoadingPanelRenlaza" runat="server"><asp:Image ID="Image1" runat="server" ImageUrl="~/images/loading.gif" /></rad:AjaxLoadingPanel>
</asp:Content>
