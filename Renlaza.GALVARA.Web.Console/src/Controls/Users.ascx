<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.Users" %>
<%@ Register TagPrefix="lc" Namespace="Renlaza.Common.Controls" Assembly="Renlaza.GALVARA.Web.Console" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, Licenses %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<asp:Label ID="lblNoLice" runat="server" />
<rad:AjaxLoadingPanel ID="AjaxLoadingPanelRenlaza" runat="server"><asp:Image ID="Image1" runat="server" ImageUrl="~/images/loading.gif" /></rad:AjaxLoadingPanel>
<lc:LicenseControlWrapper ID="lcLicenseControl" runat="server" />
