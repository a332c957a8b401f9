<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.Software" %>
<%@ Register TagPrefix="uc" TagName="SoftwareSummary" Src="~/Controls/SoftwareSummary.ascx" %>
<%@ Register TagPrefix="uc" TagName="SoftwareDetached" Src="~/Controls/SoftwareDetached.ascx" %>
<%@ Register TagPrefix="uc" TagName="SoftwareUninstall" Src="~/Controls/SoftwareUninstall.ascx" %>
<asp:Label ID="lblTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, Software %>" />
<asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
<rad:RadTabStrip ID="tsSoftware" runat="server" MultiPageID="mpSoftware">
    <rad:Tab runat="server" Text="<%$ Resources:Resource, Software %>" />
    <rad:Tab runat="server" Text="<%$ Resources:Resource, Summary %>" />
    <rad:Tab runat="server" Text="<%$ Resources:Resource, SoftwareDetached %>" />
    <rad:Tab runat="server" Text="<%$ Resources:Resource, UninstallPolicies %>" />
</rad:RadTabStrip>
<rad:RadMultiPage ID="mpSoftware" runat="server">
    <rad:PageView runat="server">
        <rad:RadGrid ID="grdSoftware" runat="server" AllowPaging="true" PageSize="15">
            <MasterTableView DataKeyNames="Pcid">
                <Columns>
                    <rad:GridBoundColumn DataField="Pcname" UniqueName="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
                    <rad:GridBoundColumn DataField="Pcid" UniqueName="PcId" Visible="false" />
                    <rad:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Resource, Name %>" />
                    <rad:GridBoundColumn DataField="Version" UniqueName="Version" HeaderText="<%$ Resources:Resource, Version %>" />
                    <rad:GridBoundColumn DataField="Publisher" UniqueName="Publisher" HeaderText="<%$ Resources:Resource, Publisher %>" />
                </Columns>
            </MasterTableView>
        </rad:RadGrid>
    </rad:PageView>
    <rad:PageView runat="server"><uc:SoftwareSummary ID="SoftwareSummary1" runat="server" /></rad:PageView>
    <rad:PageView runat="server"><uc:SoftwareDetached ID="SoftwareDetached1" runat="server" /></rad:PageView>
    <rad:PageView runat="server"><uc:SoftwareUninstall ID="SoftwareUninstall1" runat="server" /></rad:PageView>
</rad:RadMultiPage>
