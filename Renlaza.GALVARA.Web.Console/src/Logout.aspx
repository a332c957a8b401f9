<%@ Page Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Logout" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>GALVARA</title>
    <link href="~/Styles/Console.css" rel="stylesheet" type="text/css" runat="server" />
</head>
<body>
    <div class="header"><span class="product">GALVARA</span></div>
    <div class="signin">
        <asp:Label ID="lblMessage" runat="server" CssClass="message" />
        <asp:HyperLink runat="server" NavigateUrl="~/Index.aspx" Text="<%$ Resources:Resource, SignInAgain %>" />
    </div>
</body>
</html>
