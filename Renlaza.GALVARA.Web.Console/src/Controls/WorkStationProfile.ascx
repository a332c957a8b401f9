<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.WorkStationProfile" %>
<asp:Label runat="server" CssClass="title" Text="<%$ Resources:Resource, StationProfile %>" />
<asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="Renlaza.GALVARA.Web.Console.Controls.WorkStationProfile" SelectMethod="ListProfile" />
<asp:FormView ID="FormView1" runat="server" DataSourceID="ObjectDataSource1" DataKeyNames="Pcid" AllowPaging="true">
    <EditItemTemplate>
        <table>
            <tr><td><asp:Literal runat="server" Text="<%$ Resources:Resource, StationName %>" /></td><td><%# Eval("Pcname") %></td></tr>
            <tr><td><asp:Literal runat="server" Text="<%$ Resources:Resource, Alias %>" /></td><td><%# Eval("Pcaliasname") %></td></tr>
            <tr><td><asp:Literal runat="server" Text="<%$ Resources:Resource, Phone %>" /></td><td><%# Eval("Userphone1") %> <%# Eval("Userext") %></td></tr>
            <tr><td><asp:Literal runat="server" Text="<%$ Resources:Resource, Email %>" /></td><td><%# Eval("Useremail") %></td></tr>
            <tr><td><asp:Literal runat="server" Text="<%$ Resources:Resource, Comments %>" /></td><td><%# Eval("Comments") %></td></tr>
        </table>
    </EditItemTemplate>
    <EmptyDataTemplate><asp:Literal runat="server" Text="<%$ Resources:Resource, SelectStation %>" /></EmptyDataTemplate>
</asp:FormView>
