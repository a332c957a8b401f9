<%@ Page Language="C#" MasterPageFile="~/MasterPages/Detail.Master" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.Default" Title="GALVARA" %>
<%@ Register TagPrefix="uc" TagName="SearchStations" Src="~/Controls/SearchStations.ascx" %>
<%@ Register TagPrefix="uc" TagName="Sistema" Src="~/Controls/Sistema.ascx" %>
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
<script runat="server">
    /// <summary>
    /// Sections whose markup is not written yet: instances outside the page, so that the page's code finds
    /// them (and the section list leaves them out). A section's line goes when its control is added above.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        OS1 = OS1 ?? new Renlaza.GALVARA.Web.Console.Controls.OS();
        BIOS1 = BIOS1 ?? new Renlaza.GALVARA.Web.Console.Controls.BIOS();
        Memory1 = Memory1 ?? new Renlaza.GALVARA.Web.Console.Controls.Memory();
        Processor1 = Processor1 ?? new Renlaza.GALVARA.Web.Console.Controls.Processor();
        PhysicalDisks1 = PhysicalDisks1 ?? new Renlaza.GALVARA.Web.Console.Controls.PhysicalDisks();
        SharedResource1 = SharedResource1 ?? new Renlaza.GALVARA.Web.Console.Controls.SharedResource();
        UnitMapping1 = UnitMapping1 ?? new Renlaza.GALVARA.Web.Console.Controls.UnitMapping();
        RunCommands1 = RunCommands1 ?? new Renlaza.GALVARA.Web.Console.Controls.RunCommands();
        NetworkPrinters1 = NetworkPrinters1 ?? new Renlaza.GALVARA.Web.Console.Controls.NetworkPrinters();
        SetupInformation1 = SetupInformation1 ?? new Renlaza.GALVARA.Web.Console.Controls.SetupInformation();
        Video1 = Video1 ?? new Renlaza.GALVARA.Web.Console.Controls.Video();
        Monitor1 = Monitor1 ?? new Renlaza.GALVARA.Web.Console.Controls.Monitor();
        Network1 = Network1 ?? new Renlaza.GALVARA.Web.Console.Controls.Network();
        Keyboard1 = Keyboard1 ?? new Renlaza.GALVARA.Web.Console.Controls.Keyboard();
        Hardware1 = Hardware1 ?? new Renlaza.GALVARA.Web.Console.Controls.Hardware();
        base.OnInit(e);
    }
</script>
