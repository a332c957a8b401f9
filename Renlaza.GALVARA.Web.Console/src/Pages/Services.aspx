<%@ Page Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.Services" %>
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
            <rad:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
            <rad:RadToolbar ID="RadToolbarServices" runat="server" OnClick="RadToolbarServices_OnClick">
                <rad:RadToolbarButton ID="RadToolbarButtonStart" runat="server" Text="<%$ Resources:Resource, Start %>" CommandName="Start" />
                <rad:RadToolbarButton ID="RadToolbarButtonStop" runat="server" Text="<%$ Resources:Resource, Stop %>" CommandName="Stop" />
                <rad:RadToolbarButton ID="RadToolbarButtonPause" runat="server" Text="<%$ Resources:Resource, Pause %>" CommandName="Pause" />
                <rad:RadToolbarButton ID="RadToolbarButtonContinue" runat="server" Text="<%$ Resources:Resource, Continue %>" CommandName="Continue" />
                <rad:RadToolbarButton ID="RadToolbarButtonRefresh" runat="server" Text="<%$ Resources:Resource, Refresh %>" CommandName="Refresh" />
                <rad:RadToolbarButton ID="RadToolbarButtonClose" runat="server" Text="<%$ Resources:Resource, Close %>" CommandName="Close" />
            </rad:RadToolbar>
            <rad:RadGrid ID="grdServices" runat="server" OnNeedDataSource="grdServices_NeedDataSource" OnItemDataBound="grdServices_ItemDataBound">
                <MasterTableView DataKeyNames="Servicename">
                    <Columns>
                        <rad:GridBoundColumn DataField="Servicename" HeaderText="<%$ Resources:Resource, Name %>" />
                        <rad:GridBoundColumn DataField="Servicedisplay" HeaderText="<%$ Resources:Resource, Description %>" />
                        <rad:GridBoundColumn DataField="Currentstate" HeaderText="<%$ Resources:Resource, State %>" Visible="false" />
                        <rad:GridTemplateColumn UniqueName="Descriptioncurrentstate" HeaderText="<%$ Resources:Resource, State %>" />
                        <rad:GridBoundColumn DataField="Starttype" HeaderText="<%$ Resources:Resource, StartType %>" Visible="false" />
                        <rad:GridTemplateColumn UniqueName="Descriptionstarttype" HeaderText="<%$ Resources:Resource, StartType %>" />
                    </Columns>
                </MasterTableView>
            </rad:RadGrid>
        </div>
        <script type="text/javascript">
            /* Services.aspx: a click on a service sets the buttons for its state (RadAjaxManager1_AjaxRequest). */
            document.getElementById('<%= grdServices.ClientID %>').onclick = function (e) {
                var tr = e.target.closest('tr[data-i]'), request = tr && {
                    '<%= GetGlobalResourceObject("Resource", "Started") %>': 'ServiceStart',
                    '<%= GetGlobalResourceObject("Resource", "Stopped") %>': 'ServiceStop',
                    '<%= GetGlobalResourceObject("Resource", "Paused") %>': 'ServicePause' }[tr.cells[2].textContent];
                if (request) ajaxRequest(request);
            };
        </script>
    </form>
</body>
</html>
