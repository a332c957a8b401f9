<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.Groups" %>
<asp:TreeView ID="tvGroups" runat="server" ExpandDepth="1" ShowLines="true" NodeIndent="12" OnSelectedNodeChanged="tvGroups_SelectedNodeChanged">
    <SelectedNodeStyle Font-Bold="true" />
</asp:TreeView>
