<%@ Page Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.RemoteAdministration" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>GALVARA</title>
    <link href="~/Styles/Console.css" rel="stylesheet" type="text/css" runat="server" />
</head>
<body>
    <script type="text/javascript" src="<%= ResolveClientUrl("~/Scripts/Console.js") %>"></script>
    <form id="form1" runat="server">
        <asp:Label ID="lblTitulo" runat="server" CssClass="title" />
        <asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
        <asp:Panel ID="pnlMessage" runat="server">
            <asp:Label runat="server" AssociatedControlID="txtMessage" Text="<%$ Resources:Resource, Message %>" /><br />
            <asp:TextBox ID="txtMessage" runat="server" TextMode="MultiLine" Rows="3" Columns="60" />
        </asp:Panel>
        <asp:GridView ID="grdStations" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="Pcname" HeaderText="<%$ Resources:Resource, StationName %>" />
                <asp:BoundField DataField="Ipaddress" HeaderText="<%$ Resources:Resource, IpAddress %>" />
                <asp:BoundField DataField="State" HeaderText="<%$ Resources:Resource, State %>" />
                <asp:BoundField DataField="Answer" HeaderText="<%$ Resources:Resource, Answer %>" />
            </Columns>
        </asp:GridView>
        <asp:Button ID="cmdAccept" runat="server" Text="<%$ Resources:Resource, Accept %>" OnClick="cmdAccept_Click" />
        <input type="button" value="<%= GetGlobalResourceObject("Resource", "Close") %>" onclick="Close()" />
    </form>
</body>
</html>
