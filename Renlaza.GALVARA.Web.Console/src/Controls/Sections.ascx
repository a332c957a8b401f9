<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.Sections" %>
<asp:Repeater ID="rptSections" runat="server" OnItemCommand="rptSections_ItemCommand">
    <HeaderTemplate><ul class="sections"></HeaderTemplate>
    <ItemTemplate><li><asp:LinkButton ID="lnkSection" runat="server" CommandArgument='<%# Eval("Path") %>' Text='<%# Eval("Text") %>' /></li></ItemTemplate>
    <FooterTemplate></ul></FooterTemplate>
</asp:Repeater>
