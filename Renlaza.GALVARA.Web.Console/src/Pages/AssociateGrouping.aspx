<%@ Page Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.AssociateGrouping" %>
<%@ Register TagPrefix="uc" TagName="Groups" Src="~/Controls/Groups.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>GALVARA</title>
    <link href="~/Styles/Console.css" rel="stylesheet" type="text/css" runat="server" />
</head>
<body>
    <script type="text/javascript" src="<%= ResolveClientUrl("~/Scripts/Console.js") %>"></script>
    <form id="form1" runat="server">
        <asp:Label runat="server" CssClass="title" Text="<%$ Resources:Resource, AssociateStatGroup %>" />
        <%-- The chosen group (Session["GroupId"]) takes the selected stations (Session["StationByRemoteAdmin"]). --%>
        <uc:Groups ID="Groups" runat="server" />
        <asp:Button ID="btnGuardar" runat="server" Text="<%$ Resources:Resource, Save %>" OnClick="btnGuardar_Click" />
    </form>
</body>
</html>
