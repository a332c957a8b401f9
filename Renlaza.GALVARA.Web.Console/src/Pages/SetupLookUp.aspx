<%@ Page Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.SetupLookUp" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>GALVARA</title>
    <link href="~/Styles/Console.css" rel="stylesheet" type="text/css" runat="server" />
</head>
<body class="popup">
    <script type="text/javascript" src="<%= ResolveClientUrl("~/Scripts/Console.js") %>"></script>
    <script type="text/javascript">
        /* SetupLookUp: description row (0, 1) or colour row (2). */
        function unLoadSpan(n) {
            document.getElementById('spanDescription').style.display = n == 2 ? 'none' : '';
            document.getElementById('spanColors').style.display = n == 2 ? '' : 'none';
        }
        /* The colour box txt (its value RRGGBB) shows its colour; the picker next to it starts from it. */
        function chargeColorObject(txt, picker) {
            var box = document.getElementById(txt), v = box.value.replace('#', '');
            if (!/^[0-9a-fA-F]{6}$/.test(v)) return;
            box.style.color = box.style.backgroundColor = '#' + v;
            picker = document.getElementById(picker); picker.type = 'color'; picker.value = '#' + v.toLowerCase();
            picker.oninput = function () { box.value = picker.value.substring(1).toUpperCase(); chargeColorObject(txt, picker.id); };
        }
    </script>
    <form id="frmLookUp" runat="server">
        <rad:RadWindowManager ID="rwmWindow" runat="server" />
        <rad:RadAjaxManager ID="ajxManager" runat="server" OnAjaxRequest="ajxManager_AjaxRequest" />
        <asp:Label ID="lblTitulo" runat="server" CssClass="title" />
        <asp:Label ID="lblSubTitulo" runat="server" CssClass="subtitle" />
        <asp:Label ID="lblDescriptionLookUp" runat="server" CssClass="subtitle" Text="<%$ Resources:Resource, LookUpHelp %>" />
        <rad:RadToolbar ID="rbtToolOne" runat="server" OnClick="rbtToolOne_OnClick">
            <rad:RadToolbarButton ID="cmdNew" runat="server" CommandName="cmdNew" Text="<%$ Resources:Resource, New %>" />
            <rad:RadToolbarButton ID="cmdDelete" runat="server" CommandName="cmdDelete" Text="<%$ Resources:Resource, Delete %>" />
            <rad:RadToolbarButton ID="cmdApply" runat="server" CommandName="cmdApply" Text="<%$ Resources:Resource, Apply %>" />
            <rad:RadToolbarButton ID="cmdExit" runat="server" CommandName="cmdExit" Text="<%$ Resources:Resource, Close %>" />
        </rad:RadToolbar>
        <table class="form">
            <tr><td><asp:Label ID="lblTable" runat="server" Text="<%$ Resources:Resource, Table %>" /></td>
                <td><rad:RadComboBox ID="cboTable" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboTable_SelectedIndexChanged" /></td></tr>
            <tr><td><asp:Label ID="lblName" runat="server" Text="<%$ Resources:Resource, Name %>" /></td>
                <td><asp:TextBox ID="txtName" runat="server" MaxLength="100" /></td></tr>
            <tr id="spanDescription" style="<%= cboTable.SelectedValue == "DETAILSSTATUS" ? "display:none" : "" %>">
                <td><asp:Label ID="lblDescriptionOrCode" runat="server" Text="<%$ Resources:Resource, Description %>" /></td>
                <td><asp:TextBox ID="txtDescriptionOrCode" runat="server" MaxLength="100" /></td></tr>
            <tr id="spanColors" style="<%= cboTable.SelectedValue == "DETAILSSTATUS" ? "" : "display:none" %>">
                <td><asp:Label ID="lblListOne" runat="server" Text="<%$ Resources:Resource, RowColor %>" /></td>
                <td><input id="txtOne" runat="server" type="text" size="4" readonly="readonly" />
                    <input id="txtColorOne" runat="server" type="text" size="2" />
                    <asp:Label ID="lblListTwo" runat="server" Text="<%$ Resources:Resource, FontColor %>" />
                    <input id="txtTwo" runat="server" type="text" size="4" readonly="readonly" />
                    <input id="txtColorTwo" runat="server" type="text" size="2" /></td></tr>
        </table>
        <%-- Cells[i] is the i-th column: the code paints cells 7 and 8 from the "r.g.b" texts of cells 9 and 10 and shows
             columns 2-6 and 9 by table (a stand-in grid has no cells before the first column). --%>
        <div onclick="if (event.target.closest('tr[data-i]')) ajaxRequest('refreshGrid')">
            <rad:RadGrid ID="grdLookUp" runat="server" OnNeedDataSource="grdLookUp_NeedDataSource" OnItemCreated="grdLookUp_ItemCreated">
                <MasterTableView DataKeyNames="Id">
                    <Columns>
                        <rad:GridBoundColumn DataField="Id" UniqueName="Id" Visible="false" />
                        <rad:GridBoundColumn DataField="Value" UniqueName="Value" HeaderText="<%$ Resources:Resource, Code %>" />
                        <rad:GridBoundColumn DataField="Additional" UniqueName="Additional" HeaderText="<%$ Resources:Resource, Name %>" />
                        <rad:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Resource, Name %>" Visible="false" />
                        <rad:GridBoundColumn DataField="Description" UniqueName="Description" HeaderText="<%$ Resources:Resource, Description %>" Visible="false" />
                        <rad:GridBoundColumn DataField="ColorRegistroRgb" UniqueName="ColorRegistroRgb" HeaderText="<%$ Resources:Resource, RowColor %>" Visible="false" />
                        <rad:GridBoundColumn DataField="ColorFuenteRgb" UniqueName="ColorFuenteRgb" HeaderText="<%$ Resources:Resource, FontColor %>" Visible="false" />
                        <rad:GridBoundColumn DataField="ColorRegistroRgb" UniqueName="RowColorSample" />
                        <rad:GridBoundColumn DataField="ColorFuenteRgb" UniqueName="FontColorSample" />
                        <rad:GridBoundColumn DataField="ColorRegistroRgb" UniqueName="RowColorText" Visible="false" />
                        <rad:GridBoundColumn DataField="ColorFuenteRgb" UniqueName="FontColorText" Visible="false" />
                    </Columns>
                </MasterTableView>
            </rad:RadGrid>
        </div>
        <input id="txtId" runat="server" type="hidden" />
        <rad:AjaxLoadingPanel ID="alpPanelOne" runat="server"><asp:Image ID="imgLoadingOne" runat="server" ImageUrl="~/images/loading.gif" /></rad:AjaxLoadingPanel>
    </form>
    <script type="text/javascript">
        LookUpToolbar();
    </script>
</body>
</html>
