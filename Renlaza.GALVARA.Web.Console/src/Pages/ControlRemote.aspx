<%@ Page Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.ControlRemote" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>GALVARA</title>
    <link href="~/Styles/Console.css" rel="stylesheet" type="text/css" runat="server" />
</head>
<body>
    <script type="text/javascript" src="<%= ResolveClientUrl("~/Scripts/Console.js") %>"></script>
    <form id="frmControlRemote" runat="server">
        <rad:RadAjaxManager ID="ajxManager" runat="server" />
        <rad:RadWindowManager ID="rwmWindow" runat="server" />
        <asp:Label ID="lblTitulo" runat="server" CssClass="title" />
        <asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
        <table>
            <tr>
                <td><asp:Label ID="lblIp" runat="server" /></td>
                <td>
                    <asp:TextBox ID="txtIp" runat="server" />
                    <%-- Connect by the station's host name (0) or by one of its addresses. --%>
                    <asp:DropDownList ID="cboIp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboIp_SelectedIndexChanged">
                        <asp:ListItem Value="0" Text="<%$ Resources:Resource, StationName %>" />
                        <asp:ListItem Value="1" Text="<%$ Resources:Resource, IpAddress %>" />
                    </asp:DropDownList>
                    <asp:Label ID="lblType" runat="server" />
                    <asp:DropDownList ID="cboIpPc" runat="server" Visible="false" />
                </td>
            </tr>
            <tr>
                <td><asp:Label ID="lblTypeConnection" runat="server" Text="<%$ Resources:Resource, SelectTypeRC %>" /></td>
                <td>
                    <%-- The mode is the chosen item's index: observe 0, take control 1. --%>
                    <asp:RadioButtonList ID="RadioButtonListType" runat="server" RepeatDirection="Horizontal">
                        <asp:ListItem Value="0" Text="<%$ Resources:Resource, Observe %>" />
                        <asp:ListItem Value="1" Text="<%$ Resources:Resource, TakeControl %>" />
                    </asp:RadioButtonList>
                </td>
            </tr>
            <tr>
                <td><asp:CheckBox ID="chkRouter" runat="server" Text="<%$ Resources:Resource, Router %>" AutoPostBack="true" OnCheckedChanged="chkRouter_CheckedChanged" /></td>
                <td>
                    <asp:DropDownList ID="cboRouters" runat="server" Visible="false" AutoPostBack="true" OnSelectedIndexChanged="cboRouters_SelectedIndexChanged" />
                    <asp:Label ID="routerhost" runat="server" Visible="false" />
                </td>
            </tr>
        </table>
        <asp:Label ID="lblNoPermission" runat="server" CssClass="message" Text="<%$ Resources:Resource, NoPermissionRC %>" />
        <input type="hidden" id="txtHostValue" runat="server" />
        <input type="hidden" id="txtIpValue" runat="server" />
        <asp:Button ID="cmdAccept" runat="server" Text="<%$ Resources:Resource, Accept %>" OnClick="cmdAccept_Click" />
        <asp:Button ID="cmdClose" runat="server" Text="<%$ Resources:Resource, Close %>" OnClick="cmdClose_Click" />
        <asp:Literal ID="Literal1" runat="server" />
    </form>
</body>
</html>
