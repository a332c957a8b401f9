<%@ Page Language="C#" MasterPageFile="~/MasterPages/Detail.Master" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.Default" Title="GALVARA" %>
<%@ Register TagPrefix="uc" TagName="SearchStations" Src="~/Controls/SearchStations.ascx" %>
<%@ Register TagPrefix="uc" TagName="Sistema" Src="~/Controls/Sistema.ascx" %>
<%@ Register TagPrefix="uc" TagName="OS" Src="~/Controls/OS.ascx" %>
<%@ Register TagPrefix="uc" TagName="BIOS" Src="~/Controls/BIOS.ascx" %>
<%@ Register TagPrefix="uc" TagName="Memory" Src="~/Controls/Memory.ascx" %>
<%@ Register TagPrefix="uc" TagName="Processor" Src="~/Controls/Processor.ascx" %>
<%@ Register TagPrefix="uc" TagName="PhysicalDisks" Src="~/Controls/PhysicalDisks.ascx" %>
<%@ Register TagPrefix="uc" TagName="SharedResource" Src="~/Controls/SharedResource.ascx" %>
<%@ Register TagPrefix="uc" TagName="UnitMapping" Src="~/Controls/UnitMapping.ascx" %>
<%@ Register TagPrefix="uc" TagName="RunCommands" Src="~/Controls/RunCommands.ascx" %>
<%@ Register TagPrefix="uc" TagName="NetworkPrinters" Src="~/Controls/NetworkPrinters.ascx" %>
<%@ Register TagPrefix="uc" TagName="SetupInformation" Src="~/Controls/SetupInformation.ascx" %>
<%@ Register TagPrefix="uc" TagName="Video" Src="~/Controls/Video.ascx" %>
<%@ Register TagPrefix="uc" TagName="Monitor" Src="~/Controls/Monitor.ascx" %>
<%@ Register TagPrefix="uc" TagName="Network" Src="~/Controls/Network.ascx" %>
<%@ Register TagPrefix="uc" TagName="Keyboard" Src="~/Controls/Keyboard.ascx" %>
<%@ Register TagPrefix="uc" TagName="Hardware" Src="~/Controls/Hardware.ascx" %>
<%@ Register TagPrefix="uc" TagName="RegisteredSoftware" Src="~/Controls/RegisteredSoftware.ascx" %>
<%@ Register TagPrefix="uc" TagName="Files" Src="~/Controls/Files.ascx" %>
<%@ Register TagPrefix="uc" TagName="Services" Src="~/Controls/Services.ascx" %>
<%@ Register TagPrefix="uc" TagName="Software" Src="~/Controls/Software.ascx" %>
<%@ Register TagPrefix="uc" TagName="ChangeList" Src="~/Controls/ChangeList.ascx" %>
<%@ Register TagPrefix="uc" TagName="DataAdditional" Src="~/Controls/DataAdditional.ascx" %>
<%@ Register TagPrefix="uc" TagName="LocalUsers" Src="~/Controls/LocalUsers.ascx" %>
<%@ Register TagPrefix="uc" TagName="Users" Src="~/Controls/Users.ascx" %>
<%@ Register TagPrefix="uc" TagName="ChangePassword" Src="~/Controls/ChangePassword.ascx" %>
<%@ Register TagPrefix="uc" TagName="WorkStationProfile" Src="~/Controls/WorkStationProfile.ascx" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <rad:RadAjaxManager ID="ajxManager" runat="server" OnAjaxRequest="ajxManager_AjaxRequest" />
    <%-- showwindow(n, url) opens url in RadWindow<n>. --%>
    <rad:RadWindowManager ID="RadWindowManager1" runat="server">
        <rad:RadWindow ID="RadWindow1" runat="server" Width="700px" Height="500px" Modal="true" />
        <rad:RadWindow ID="RadWindow2" runat="server" Width="800px" Height="550px" Modal="true" />
        <rad:RadWindow ID="RadWindow3" runat="server" Width="600px" Height="400px" Modal="true" />
        <rad:RadWindow ID="RadWindow4" runat="server" Width="600px" Height="450px" Modal="true" />
        <rad:RadWindow ID="RadWindow5" runat="server" Width="600px" Height="400px" Modal="true" />
        <rad:RadWindow ID="RadWindow6" runat="server" Width="450px" Height="450px" Modal="true" />
    </rad:RadWindowManager>
    <%-- Menu items by position: Pages/Default.aspx.cs (Permissions, HideButtonsMenu) enables and shows them by index. --%>
    <rad:RadToolbar ID="RadToolbar1" runat="server">
        <rad:RadToolbarTemplateButton ID="menu_app" runat="server">
            <rad:RadMenu ID="RadMenu1" runat="server" OnItemClick="RadMenuProcess_ItemClick">
                <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, Actions %>">
                    <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, Stations %>">
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, Inventory %>">
                            <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, UpdateInventory %>" Value="2" />
                            <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, FirstInventory %>" Value="3" />
                            <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, UpdateGroup %>" Value="16" />
                        </rad:RadMenuItem>
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, DeleteStation %>" Value="1" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, SendMessage %>" Value="4" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, WakeOnLan %>" Value="5" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, ShutDown %>" Value="8" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, Restart %>" Value="9" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, LogOff %>" Value="15" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, Files %>">
                            <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, InstallFile %>" Value="18" />
                            <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, UninstallFile %>" Value="19" />
                        </rad:RadMenuItem>
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, Services %>">
                            <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, StartService %>" Value="12" />
                            <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, StopService %>" Value="11" />
                        </rad:RadMenuItem>
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, DeletePrinter %>" Value="13" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, UnshareResource %>" Value="14" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, PowerOff %>" Value="10" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, ConfigureAgent %>" Value="17" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, AssociateStatGroup %>" Value="30" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, Software %>">
                            <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, DeleteSoftware %>" Value="34" />
                        </rad:RadMenuItem>
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, ProcessListR %>" Value="20" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, ConnectionListR %>" Value="21" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, ServiceListR %>" Value="24" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, SessionListR %>" Value="25" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, RemoteFiles %>" Value="27" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, RemoteRegistry %>" Value="29" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, StationProfile %>" Value="26" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, RemoteAction %>" Value="6" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, ManagerAction %>" Value="7" />
                    </rad:RadMenuItem>
                    <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, RemoteControl %>">
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, RemoteControlStation %>" Value="22" />
                        <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, RemoteControlIp %>" Value="23" />
                    </rad:RadMenuItem>
                    <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, ChangePassword %>" NavigateUrl="javascript:ajaxRequest('~/Controls/ChangePassword.ascx')" />
                    <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, Users %>" NavigateUrl="javascript:ajaxRequest('~/Controls/Users.ascx')" />
                </rad:RadMenuItem>
                <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, Survey %>" Value="28" />
                <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, NamedUsers %>" NavigateUrl="Users.aspx" />
            </rad:RadMenu>
        </rad:RadToolbarTemplateButton>
        <rad:RadToolbarTemplateButton ID="combo_address" runat="server">
            <rad:RadMenu ID="RadMenuExport" runat="server" OnItemClick="RadMenuExport_ItemClick">
                <rad:RadMenuItem runat="server" Text="<%$ Resources:Resource, Export %>">
                    <rad:RadMenuItem runat="server" Text="Word" Value="35" />
                    <rad:RadMenuItem runat="server" Text="Excel" Value="36" />
                    <rad:RadMenuItem runat="server" Text="PDF" Value="37" />
                    <rad:RadMenuItem runat="server" Text="CSV" Value="38" />
                </rad:RadMenuItem>
            </rad:RadMenu>
        </rad:RadToolbarTemplateButton>
        <rad:RadToolbarButton ID="btnRefresh" runat="server" Text="<%$ Resources:Resource, Refresh %>" CommandName="Refresh" />
    </rad:RadToolbar>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder2" runat="server">
    <%-- The sections: Session["SeccionId"] = ~/Controls/<Name>.ascx shows <Name>1. --%>
    <uc:SearchStations ID="SearchStations1" runat="server" />
    <uc:Sistema ID="Sistema1" runat="server" />
    <uc:OS ID="OS1" runat="server" />
    <uc:BIOS ID="BIOS1" runat="server" />
    <uc:Memory ID="Memory1" runat="server" />
    <uc:Processor ID="Processor1" runat="server" />
    <uc:PhysicalDisks ID="PhysicalDisks1" runat="server" />
    <uc:SharedResource ID="SharedResource1" runat="server" />
    <uc:UnitMapping ID="UnitMapping1" runat="server" />
    <uc:RunCommands ID="RunCommands1" runat="server" />
    <uc:NetworkPrinters ID="NetworkPrinters1" runat="server" />
    <uc:SetupInformation ID="SetupInformation1" runat="server" />
    <uc:Video ID="Video1" runat="server" />
    <uc:Monitor ID="Monitor1" runat="server" />
    <uc:Network ID="Network1" runat="server" />
    <uc:Keyboard ID="Keyboard1" runat="server" />
    <uc:Hardware ID="Hardware1" runat="server" />
    <uc:RegisteredSoftware ID="RegisteredSoftware1" runat="server" />
    <uc:Files ID="Files1" runat="server" />
    <uc:Services ID="Services1" runat="server" />
    <uc:Software ID="Software1" runat="server" />
    <uc:ChangeList ID="ChangeList1" runat="server" />
    <uc:DataAdditional ID="DataAdditional1" runat="server" />
    <uc:LocalUsers ID="LocalUsers1" runat="server" />
    <uc:Users ID="Users1" runat="server" />
    <uc:ChangePassword ID="ChangePassword1" runat="server" />
    <%-- Not in the page's code, which does not hide it: it shows only while it is the chosen section. --%>
    <uc:WorkStationProfile ID="WorkStationProfile1" runat="server" Visible="false" />
</asp:Content>
