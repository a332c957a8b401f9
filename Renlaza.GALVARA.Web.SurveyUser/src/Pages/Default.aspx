<%@ Page Language="C#" MasterPageFile="~/MasterPages/SurveyUser.Master" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.SurveyUser.Pages.Default" %>
<asp:Content ID="cntHeader" ContentPlaceHolderID="cphContentOne" runat="server">
    <span class="title"><asp:Literal runat="server" Text="<%$ Resources:Resource, SurveyCaption %>" /></span>
</asp:Content>
<asp:Content ID="cntBody" ContentPlaceHolderID="cphContentTwo" runat="server">
    <p><asp:Literal runat="server" Text="<%$ Resources:Resource, InvalidLink %>" /></p>
</asp:Content>
