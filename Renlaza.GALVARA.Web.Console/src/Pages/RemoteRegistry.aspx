<%@ Page Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.RemoteRegistry" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>GALVARA</title>
    <link href="~/Styles/Console.css" rel="stylesheet" type="text/css" runat="server" />
</head>
<body>
    <script type="text/javascript" src="<%= ResolveClientUrl("~/Scripts/Console.js") %>"></script>
    <form id="form1" runat="server">
        <asp:Label runat="server" Text="<%$ Resources:Resource, StationName %>" />: <asp:Label ID="LabelHostValue" runat="server" />
        <asp:Label runat="server" Text="<%$ Resources:Resource, IpAddress %>" />: <asp:Label ID="LabelIpValue" runat="server" />
        <%-- Until the agent answers (ShowAndClose) only the notice shows. --%>
        <div class="connecting"<%= IsPostBack ? " style=\"display:none\"" : "" %>><asp:Literal runat="server" Text="<%$ Resources:Resource, Connecting %>" /></div>
        <div class="content"<%= IsPostBack ? "" : " style=\"display:none\"" %>>
            <p>
                <asp:DropDownList ID="cboHive" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboHive_SelectedIndexChanged">
                    <asp:ListItem>HKEY_LOCAL_MACHINE</asp:ListItem>
                    <asp:ListItem>HKEY_CURRENT_USER</asp:ListItem>
                    <asp:ListItem>HKEY_CLASSES_ROOT</asp:ListItem>
                    <asp:ListItem>HKEY_USERS</asp:ListItem>
                    <asp:ListItem>HKEY_CURRENT_CONFIG</asp:ListItem>
                </asp:DropDownList>
                <asp:TextBox ID="txtKey" runat="server" Columns="60" />
                <asp:Button ID="cmdOpen" runat="server" Text="<%$ Resources:Resource, Open %>" OnClick="cmdOpen_Click" />
                <asp:Button ID="cmdUp" runat="server" Text="<%$ Resources:Resource, Up %>" OnClick="cmdUp_Click" />
            </p>
            <asp:GridView ID="grdKeys" runat="server" AutoGenerateColumns="false" DataKeyNames="Name" OnRowCommand="grdKeys_RowCommand">
                <Columns>
                    <asp:ButtonField CommandName="Open" DataTextField="Name" HeaderText="<%$ Resources:Resource, Keys %>" />
                    <asp:ButtonField CommandName="Rename" Text="<%$ Resources:Resource, Rename %>" />
                    <asp:ButtonField CommandName="Remove" Text="<%$ Resources:Resource, Delete %>" />
                </Columns>
            </asp:GridView>
            <p>
                <asp:Label runat="server" AssociatedControlID="txtKeyName" Text="<%$ Resources:Resource, Name %>" />
                <asp:TextBox ID="txtKeyName" runat="server" />
                <asp:Button ID="cmdCreateKey" runat="server" Text="<%$ Resources:Resource, CreateKey %>" OnClick="cmdCreateKey_Click" />
            </p>
            <asp:GridView ID="grdValues" runat="server" AutoGenerateColumns="false" DataKeyNames="Name" OnRowCommand="grdValues_RowCommand">
                <Columns>
                    <asp:BoundField DataField="Display" HeaderText="<%$ Resources:Resource, Values %>" />
                    <asp:BoundField DataField="Type" HeaderText="<%$ Resources:Resource, Type %>" />
                    <asp:BoundField DataField="Value" HeaderText="<%$ Resources:Resource, Value %>" />
                    <asp:ButtonField CommandName="Rename" Text="<%$ Resources:Resource, Rename %>" />
                    <asp:ButtonField CommandName="Remove" Text="<%$ Resources:Resource, Delete %>" />
                </Columns>
            </asp:GridView>
            <p>
                <asp:Label runat="server" AssociatedControlID="txtValueName" Text="<%$ Resources:Resource, Name %>" />
                <asp:TextBox ID="txtValueName" runat="server" />
                <%-- The agent's value kinds. --%>
                <asp:DropDownList ID="cboValueType" runat="server">
                    <asp:ListItem Value="1">REG_SZ</asp:ListItem>
                    <asp:ListItem Value="2">REG_EXPAND_SZ</asp:ListItem>
                    <asp:ListItem Value="3">REG_BINARY</asp:ListItem>
                    <asp:ListItem Value="4">REG_DWORD</asp:ListItem>
                    <asp:ListItem Value="7">REG_MULTI_SZ</asp:ListItem>
                    <asp:ListItem Value="11">REG_QWORD</asp:ListItem>
                </asp:DropDownList>
                <asp:TextBox ID="txtValueData" runat="server" />
                <asp:Button ID="cmdSetValue" runat="server" Text="<%$ Resources:Resource, SetValue %>" OnClick="cmdSetValue_Click" />
            </p>
            <input type="button" value="<%= GetGlobalResourceObject("Resource", "Close") %>" onclick="Close()" />
        </div>
    </form>
</body>
</html>
