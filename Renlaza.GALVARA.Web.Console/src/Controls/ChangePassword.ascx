<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.ChangePassword" %>
<asp:Panel runat="server" DefaultButton="btnChange">
    <asp:Label runat="server" CssClass="title" Text="<%$ Resources:Resource, ChangePassword %>" />
    <table>
        <tr>
            <td><asp:Label runat="server" AssociatedControlID="txtOldPassword" Text="<%$ Resources:Resource, OldPassword %>" /></td>
            <td><asp:TextBox ID="txtOldPassword" runat="server" TextMode="Password" /></td>
        </tr>
        <tr>
            <td><asp:Label runat="server" AssociatedControlID="txtNewPassword" Text="<%$ Resources:Resource, NewPassword %>" /></td>
            <td><asp:TextBox ID="txtNewPassword" runat="server" TextMode="Password" /></td>
        </tr>
        <tr>
            <td><asp:Label runat="server" AssociatedControlID="txtConfirmPassword" Text="<%$ Resources:Resource, ConfirmPassword %>" /></td>
            <td><asp:TextBox ID="txtConfirmPassword" runat="server" TextMode="Password" /></td>
        </tr>
    </table>
    <asp:Button ID="btnChange" runat="server" Text="<%$ Resources:Resource, ChangePassword %>" OnClick="btnChange_Click" />
</asp:Panel>
