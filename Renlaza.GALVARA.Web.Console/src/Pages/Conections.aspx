<%@ Page Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.Conections" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>GALVARA</title>
    <link href="~/Styles/Console.css" rel="stylesheet" type="text/css" runat="server" />
</head>
<body>
    <script type="text/javascript" src="<%= ResolveClientUrl("~/Scripts/Console.js") %>"></script>
    <form id="form1" runat="server">
        <rad:RadWindowManager ID="RadWindowManager1" runat="server"><rad:RadWindow ID="RadWindow1" runat="server" /></rad:RadWindowManager>
        <asp:Label runat="server" Text="<%$ Resources:Resource, StationName %>" />: <asp:Label ID="LabelHostValue" runat="server" />
        <asp:Label runat="server" Text="<%$ Resources:Resource, IpAddress %>" />: <asp:Label ID="LabelIpValue" runat="server" />
        <%-- Until the agent answers (ShowAndClose) only the notice shows. --%>
        <div class="connecting"<%= IsPostBack ? " style=\"display:none\"" : "" %>><asp:Literal runat="server" Text="<%$ Resources:Resource, Connecting %>" /></div>
        <div class="content"<%= IsPostBack ? "" : " style=\"display:none\"" %>>
            <rad:RadToolbar ID="RadToolbarConections" runat="server" OnClick="RadToolbarConections_OnClick">
                <rad:RadToolbarButton ID="RadToolbarButtonRefresh" runat="server" Text="<%$ Resources:Resource, Refresh %>" CommandName="Refresh" />
                <rad:RadToolbarButton ID="RadToolbarButtonClose" runat="server" Text="<%$ Resources:Resource, Close %>" CommandName="Close" />
            </rad:RadToolbar>
            <rad:RadGrid ID="grdConections" runat="server" OnNeedDataSource="grdConections_NeedDataSource" OnItemDataBound="grdConections_ItemDataBound">
                <MasterTableView>
                    <Columns>
                        <rad:GridBoundColumn DataField="Type" HeaderText="<%$ Resources:Resource, Type %>" Visible="false" />
                        <rad:GridTemplateColumn UniqueName="Descriptiontype" HeaderText="<%$ Resources:Resource, Type %>" />
                        <rad:GridBoundColumn DataField="Localaddress" HeaderText="<%$ Resources:Resource, LocalAddress %>" />
                        <rad:GridBoundColumn DataField="Localport" HeaderText="<%$ Resources:Resource, LocalPort %>" />
                        <rad:GridBoundColumn DataField="Localportname" HeaderText="<%$ Resources:Resource, Service %>" />
                        <rad:GridBoundColumn DataField="Remoteaddress" HeaderText="<%$ Resources:Resource, RemoteAddress %>" />
                        <rad:GridBoundColumn DataField="Remoteport" HeaderText="<%$ Resources:Resource, RemotePort %>" />
                        <rad:GridBoundColumn DataField="Statestring" HeaderText="<%$ Resources:Resource, State %>" />
                    </Columns>
                </MasterTableView>
            </rad:RadGrid>
        </div>
    </form>
</body>
</html>
