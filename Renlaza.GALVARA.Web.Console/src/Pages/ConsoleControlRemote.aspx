<%@ Page Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.ConsoleControlRemote" %>
<!DOCTYPE html>
<html>
<head>
    <title>GALVARA</title>
</head>
<body>
    <%-- The page sends the browser to the remote viewer's aamrc:// link (its startup script). --%>
    <form id="form1" runat="server">
        <rad:RadAjaxManager ID="ajxManager" runat="server" OnAjaxRequest="ajxManager_AjaxRequest" />
        <rad:RadWindowManager ID="rwmWindow" runat="server" />
    </form>
</body>
</html>
