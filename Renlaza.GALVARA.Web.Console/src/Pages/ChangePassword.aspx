<%@ Page Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.ChangePassword" %>
<%@ Register TagPrefix="uc" TagName="ChangePassword" Src="~/Controls/ChangePassword.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>GALVARA</title>
    <link href="~/Styles/Console.css" rel="stylesheet" type="text/css" runat="server" />
</head>
<body>
    <script type="text/javascript" src="<%= ResolveClientUrl("~/Scripts/Console.js") %>"></script>
    <form id="form1" runat="server">
        <uc:ChangePassword ID="ChangePassword1" runat="server" />
    </form>
</body>
</html>
