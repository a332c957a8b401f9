<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.SoftwareUninstall" %>
<asp:RadioButtonList ID="typeSoftware" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="typeSoftware_SelectedIndexChanged">
    <asp:ListItem Value="1" Selected="True" Text="<%$ Resources:Resource, Software %>" />
    <asp:ListItem Value="2" Text="<%$ Resources:Resource, Updates %>" />
</asp:RadioButtonList>
<asp:DropDownList ID="DropSoftware" runat="server" />
<asp:Button ID="Search" runat="server" Text="<%$ Resources:Resource, Search %>" OnClick="Search_Click" />
<rad:RadPanelbar ID="RadPanelbar1" runat="server">
    <rad:RadPanelItem runat="server" Text="<%$ Resources:Resource, Stations %>" Expanded="true">
        <asp:CheckBoxList ID="CheckBoxListStations" runat="server" onclick="suShow(event)" />
    </rad:RadPanelItem>
</rad:RadPanelbar>
<asp:Button ID="UninstallCommand" runat="server" Text="<%$ Resources:Resource, Uninstall %>" OnClick="UninstallCommand_Click" />
<div>
    <asp:Label ID="ValueOption" runat="server" Text="<%$ Resources:Resource, UninstallCommand %>" />
    <asp:Label ID="ValueOptionText" runat="server" />
</div>
<asp:TextBox ID="CustomCommand" runat="server" Columns="60" />
<asp:Button ID="SaveCommand" runat="server" Text="<%$ Resources:Resource, Save %>" OnClick="SaveCommand_Click" />
<asp:HiddenField ID="PcIdView" runat="server" />
<script type="text/javascript">
    /* Uninstall policies: a station's check box shows its uninstall command and its own one (JsonStatusProfile escapes \ and "). */
    function suShow(e) {
        var t = e.target || e.srcElement, m = /_(\d+)$/.exec(t.id || ''), s = t.tagName == 'INPUT' && m && <%= JsonStatusProfile %>[m[1]];
        function plain(x) { return (x || '').replace(/\\\\/g, '\\').replace(/\^/g, '"'); }
        if (!s) return;
        document.getElementById('<%= PcIdView.ClientID %>').value = s.Pcid;
        document.getElementById('<%= ValueOptionText.ClientID %>').textContent = plain(s.UninstallString);
        document.getElementById('<%= CustomCommand.ClientID %>').value = plain(s.CustomUninstall);
    }
</script>
