<%@ Page Language="C#" MasterPageFile="~/MasterPages/SearchStations.Master" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.SearchStation" Title="GALVARA" %>
<%@ Register TagPrefix="uc" TagName="SearchStations" Src="~/Controls/SearchStations.ascx" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <rad:RadWindowManager ID="RadWindowManager1" runat="server">
        <rad:RadWindow ID="RadWindow1" runat="server" Width="600px" Height="450px" Modal="true" />
    </rad:RadWindowManager>
    <rad:RadToolbar ID="RadToolbar1" runat="server">
        <rad:RadToolbarTemplateButton ID="menu_app" runat="server">
            <rad:RadMenu ID="RadMenuProcess" runat="server" OnItemClick="RadMenuProcess_ItemClick">
                <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, Actions %>">
                    <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, RemoteControlIp %>" Value="23" />
                </rad:RadMenuItem>
            </rad:RadMenu>
        </rad:RadToolbarTemplateButton>
    </rad:RadToolbar>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder2" runat="server">
    <uc:SearchStations ID="SearchStations1" runat="server" />
</asp:Content>
