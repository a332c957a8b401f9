<%@ Page Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.Process" %>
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
            <rad:RadToolbar ID="RadToolbarProcess" runat="server" OnClick="RadToolbarProcess_OnClick">
                <rad:RadToolbarButton ID="RadToolbarButtonKill" runat="server" Text="<%$ Resources:Resource, Kill %>" CommandName="Kill" />
                <rad:RadToolbarButton ID="RadToolbarButtonRefresh" runat="server" Text="<%$ Resources:Resource, Refresh %>" CommandName="Refresh" />
                <rad:RadToolbarButton ID="RadToolbarButtonClose" runat="server" Text="<%$ Resources:Resource, Close %>" CommandName="Close" />
            </rad:RadToolbar>
            <rad:RadGrid ID="grdProcess" runat="server" OnNeedDataSource="grdProcess_NeedDataSource">
                <MasterTableView DataKeyNames="Id">
                    <Columns>
                        <rad:GridBoundColumn DataField="Id" HeaderText="<%$ Resources:Resource, Code %>" />
                        <rad:GridBoundColumn DataField="Name" HeaderText="<%$ Resources:Resource, Name %>" />
                        <rad:GridBoundColumn DataField="Path" HeaderText="<%$ Resources:Resource, Path %>" />
                    </Columns>
                </MasterTableView>
            </rad:RadGrid>
        </div>
    </form>
</body>
</html>
