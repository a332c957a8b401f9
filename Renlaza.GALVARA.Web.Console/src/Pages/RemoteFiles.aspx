<%@ Page Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.RemoteFiles" %>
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
                <asp:DropDownList ID="cboDrives" runat="server" DataTextField="Drive" AutoPostBack="true" OnSelectedIndexChanged="cboDrives_SelectedIndexChanged" />
                <asp:TextBox ID="txtPath" runat="server" Columns="50" />
                <asp:Button ID="cmdOpen" runat="server" Text="<%$ Resources:Resource, Open %>" OnClick="cmdOpen_Click" />
                <asp:Button ID="cmdUp" runat="server" Text="<%$ Resources:Resource, Up %>" OnClick="cmdUp_Click" />
            </p>
            <asp:Label runat="server" CssClass="title" Text="<%$ Resources:Resource, Folders %>" />
            <asp:BulletedList ID="lstFolders" runat="server" DisplayMode="LinkButton" DataTextField="Name" OnClick="lstFolders_Click" />
            <asp:GridView ID="grdFiles" runat="server" AutoGenerateColumns="false" DataKeyNames="Name" OnRowCommand="grdFiles_RowCommand">
                <Columns>
                    <asp:BoundField DataField="Name" HeaderText="<%$ Resources:Resource, Name %>" />
                    <asp:BoundField DataField="Size" HeaderText="<%$ Resources:Resource, Size %>" />
                    <asp:BoundField DataField="Date" HeaderText="<%$ Resources:Resource, Date %>" />
                    <asp:ButtonField CommandName="Remove" Text="<%$ Resources:Resource, Delete %>" />
                </Columns>
            </asp:GridView>
            <p>
                <asp:TextBox ID="txtFolder" runat="server" />
                <asp:Button ID="cmdCreateFolder" runat="server" Text="<%$ Resources:Resource, CreateFolder %>" OnClick="cmdCreateFolder_Click" />
            </p>
            <p>
                <asp:FileUpload ID="fileTransfer" runat="server" />
                <asp:Button ID="cmdTransfer" runat="server" Text="<%$ Resources:Resource, TransferFile %>" OnClick="cmdTransfer_Click" />
            </p>
            <input type="button" value="<%= GetGlobalResourceObject("Resource", "Close") %>" onclick="Close()" />
        </div>
    </form>
</body>
</html>
