<%@ Page Language="C#" MasterPageFile="~/MasterPages/PcBrowser.Master" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.PcBrowser" Title="GALVARA" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder2" runat="server">
    <asp:PlaceHolder ID="phSection" runat="server" />
</asp:Content>
