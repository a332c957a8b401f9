<%@ Page Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Index" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>GALVARA</title>
    <link href="~/Styles/Console.css" rel="stylesheet" type="text/css" runat="server" />
</head>
<body>
    <div class="header"><span class="product">GALVARA</span></div>
    <form id="form1" runat="server" defaultbutton="btnSignIn">
        <div class="signin">
            <asp:Label runat="server" CssClass="title" Text="<%$ Resources:Resource, SignIn %>" />
            <table>
                <tr>
                    <td><asp:Label runat="server" AssociatedControlID="txtUser" Text="<%$ Resources:Resource, UserName %>" /></td>
                    <td><asp:TextBox ID="txtUser" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Label runat="server" AssociatedControlID="txtPassword" Text="<%$ Resources:Resource, Password %>" /></td>
                    <td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></td>
                </tr>
                <tr id="rowDomain" runat="server" visible="false">
                    <td><asp:Label runat="server" AssociatedControlID="ddlDomain" Text="<%$ Resources:Resource, Domain %>" /></td>
                    <td><asp:DropDownList ID="ddlDomain" runat="server" /></td>
                </tr>
            </table>
            <asp:Label ID="lblMessage" runat="server" CssClass="message" EnableViewState="false" />
            <asp:Button ID="btnSignIn" runat="server" Text="<%$ Resources:Resource, SignIn %>" OnClick="btnSignIn_Click" />
        </div>
    </form>
</body>
</html>
