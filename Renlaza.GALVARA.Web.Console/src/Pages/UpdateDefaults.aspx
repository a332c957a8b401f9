<%@ Page Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.UpdateDefaults" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>GALVARA</title>
    <link href="~/Styles/Console.css" rel="stylesheet" type="text/css" runat="server" />
</head>
<body>
    <script type="text/javascript" src="<%= ResolveClientUrl("~/Scripts/Console.js") %>"></script>
    <form id="frmLookUp" runat="server">
        <rad:RadWindowManager ID="rwmWindow" runat="server" />
        <rad:RadAjaxManager ID="ajxManager" runat="server" OnAjaxRequest="ajxManager_AjaxRequest" />
        <asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, UpdateDefaults %>" />
        <asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" Text="<%$ Resources:Resource, UpdateDefaultsHelp %>" />
        <rad:RadToolbar ID="rbtToolOne" runat="server" OnClick="rbtToolOne_OnClick">
            <rad:RadToolbarButton ID="cmdNew" runat="server" CommandName="cmdNew" Text="<%$ Resources:Resource, New %>" />
            <rad:RadToolbarButton ID="cmdDelete" runat="server" CommandName="cmdDelete" Text="<%$ Resources:Resource, Delete %>" />
            <rad:RadToolbarButton ID="cmdApply" runat="server" CommandName="cmdApply" Text="<%$ Resources:Resource, Apply %>" />
            <rad:RadToolbarButton ID="cmdExit" runat="server" CommandName="cmdExit" Text="<%$ Resources:Resource, Close %>" />
        </rad:RadToolbar>
        <table class="layout">
            <tr><td class="side">
                <div onclick="if (event.target.closest('tr[data-i]')) ajaxRequest('refreshList')">
                    <rad:RadGrid ID="grdFields" runat="server" OnNeedDataSource="grdFields_NeedDataSource">
                        <MasterTableView DataKeyNames="Id">
                            <Columns>
                                <rad:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Resource, Field %>" />
                            </Columns>
                        </MasterTableView>
                    </rad:RadGrid>
                </div>
            </td><td>
                <asp:Label ID="lblValue" runat="server" Text="<%$ Resources:Resource, Value %>" />
                <asp:TextBox ID="txtValue" runat="server" /><br />
                <asp:Label ID="lblLista" runat="server" CssClass="title" Text="<%$ Resources:Resource, List %>" />
                <asp:ListBox ID="lstFields" runat="server" Rows="15" AutoPostBack="true" OnSelectedIndexChanged="lstFields_SelectedIndexChanged" />
            </td></tr>
        </table>
        <input id="txtId" runat="server" type="hidden" />
        <rad:AjaxLoadingPanel ID="alpPanelOne" runat="server"><asp:Image ID="imgLoadingOne" runat="server" ImageUrl="~/images/loading.gif" /></rad:AjaxLoadingPanel>
    </form>
    <script type="text/javascript">
        LookUpToolbar();
    </script>
</body>
</html>
