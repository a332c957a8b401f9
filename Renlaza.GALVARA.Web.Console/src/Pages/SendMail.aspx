<%@ Page Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.SendMail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>GALVARA</title>
    <link href="~/Styles/Console.css" rel="stylesheet" type="text/css" runat="server" />
</head>
<body>
    <script type="text/javascript" src="<%= ResolveClientUrl("~/Scripts/Console.js") %>"></script>
    <script type="text/javascript">function closeWindow() { Close(); }</script>
    <form id="frmSendMail" runat="server">
        <rad:RadAjaxManager ID="ajxManager" runat="server" OnAjaxRequest="ajxManager_AjaxRequest" />
        <rad:RadWindowManager ID="rwmWindow" runat="server" />
        <asp:Label ID="lblTitulo" runat="server" CssClass="title" />
        <asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
        <rad:RadToolbar ID="rbtToolOne" runat="server">
            <rad:RadToolbarButton ID="cmdSend" runat="server" Text="<%$ Resources:Resource, Send %>" OnClientClick="ajaxRequest('send')" />
            <rad:RadToolbarButton ID="cmdExit" runat="server" Text="<%$ Resources:Resource, Close %>" OnClientClick="closeWindow()" />
        </rad:RadToolbar>
        <table>
            <tr>
                <td><asp:Label ID="lblToAddress" runat="server" Text="<%$ Resources:Resource, ToAddress %>" /></td>
                <td><asp:TextBox ID="txtToAddress" runat="server" Columns="60" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblSubject" runat="server" Text="<%$ Resources:Resource, Subject %>" /></td>
                <td><asp:TextBox ID="txtSubject" runat="server" Columns="60" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblBody" runat="server" Text="<%$ Resources:Resource, Body %>" /></td>
                <td><asp:TextBox ID="txtBody" runat="server" TextMode="MultiLine" Columns="60" Rows="10" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
