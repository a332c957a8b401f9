<%@ Page Language="C#" MasterPageFile="~/MasterPages/SurveyUser.Master" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.SurveyUser.SurveyUser" %>
<asp:Content ID="cntHeader" ContentPlaceHolderID="cphContentOne" runat="server">
    <img id="imgImage" runat="server" visible="false" alt="" />
    <asp:Label ID="lblTitleBase" runat="server" CssClass="title" />
    <asp:Label ID="lblTitle" runat="server" CssClass="caption" Text="<%$ Resources:Resource, SurveyCaption %>" />
</asp:Content>
<asp:Content ID="cntBody" ContentPlaceHolderID="cphContentTwo" runat="server">
    <script type="text/javascript">
        // The user picked in the search pop-up (Pages/SearchClient.aspx calls it before closing).
        function setUser(id, name) {
            document.getElementById('<%= txtUserId.ClientID %>').value = id;
            document.getElementById('<%= txtUser.ClientID %>').value = name;
            var field = document.getElementById('UName');
            if (field) field.value = name;
        }
        // Opens the user search; however it closes, the page reloads the user ("RefreshUser").
        function openSearch() {
            var win = radopen(null, 'rdwWinOne'), close = win.Close;
            win.Close = function (argument) {
                close.call(win, argument);
                setTimeout(function () { ajaxRequest('RefreshUser'); }, 0);
            };
            return false;
        }
        // Checks the step's required fields ("id or name,label|...") and, in the additional data, the numeric ones.
        function validar(step) {
            var lists = { 1: '<%= txtUsers.ClientID %>', 2: '<%= txtStationProfile.ClientID %>', 3: '<%= txtAdditional.ClientID %>' };
            var missing = check(lists[step], function (f) { return f.value == '' || (f.tagName == 'SELECT' && f.value == '0'); });
            var message = missing.length ? '<%= HttpContext.GetGlobalResourceObject("Resource", "RequiredFields") %><br />' + missing.join('<br />') : '';
            if (step == 3 && !missing.length) {
                missing = check('<%= txtAdditionalNumber.ClientID %>', function (f) { return f.value != '' && isNaN(Number(f.value)); });
                message = missing.length ? '<%= HttpContext.GetGlobalResourceObject("Resource", "NumericFields") %><br />' + missing.join('<br />') : '';
            }
            if (message) radalert(message, 350, 200, document.title);
            return !message;
        }
        function check(listId, wrong) {
            var list = document.getElementById(listId), found = [];
            var items = list ? list.value.split('|') : [];
            for (var i = 0; i < items.length; i++) {
                var pair = items[i].split(','), field = pair[0] && (document.getElementById(pair[0]) || document.getElementsByName(pair[0])[0]);
                if (field && wrong(field) && found.indexOf(pair[1]) < 0) found.push(pair[1]);
            }
            return found;
        }
    </script>
    <asp:Panel ID="pnlWelcome" runat="server">
        <p><asp:Label ID="txtWelcome" runat="server" /></p>
        <div class="buttons"><asp:Button ID="cmdWelcomeNext" runat="server" Text="<%$ Resources:Resource, Next %>" OnClick="cmdWelcomeNext_Click" /></div>
    </asp:Panel>
    <asp:Panel ID="pnlUsers" runat="server">
        <h2><asp:Literal runat="server" Text="<%$ Resources:Resource, UserData %>" /></h2>
        <table class="fields" style="width:100%;">
            <tr><td style="width:20%;"><asp:Label ID="lblUser" runat="server" CssClass="labelsbold" Text="<%$ Resources:Resource, User %>" /></td>
                <td><asp:TextBox ID="txtUser" runat="server" CssClass="textbox" Width="60%" onkeydown="return false;" />
                    <asp:Button ID="cmdName" runat="server" Text="<%$ Resources:Resource, SearchUser %>" OnClientClick="return openSearch();" UseSubmitBehavior="false" /></td></tr>
        </table>
        <rad:RadAjaxPanel ID="RadAjaxPanel1" runat="server">
            <div id="pnlUsersContent" runat="server"></div>
            <%-- Lookup fields of the users' table and the birth date: hidden unless the survey asks for them. --%>
            <div class="field"><asp:Label ID="lblDepartament" runat="server" CssClass="labelsbold" /><asp:DropDownList ID="cboDepartament" runat="server" CssClass="textbox" /><asp:Image ID="imgDepartament" runat="server" ImageUrl="~/images/ayuda.gif" /></div>
            <div class="field"><asp:Label ID="lblCharges" runat="server" CssClass="labelsbold" /><asp:DropDownList ID="cboCharges" runat="server" CssClass="textbox" /><asp:Image ID="imgCharges" runat="server" ImageUrl="~/images/ayuda.gif" /></div>
            <div class="field"><asp:Label ID="lblNumberDep" runat="server" CssClass="labelsbold" /><asp:DropDownList ID="cboNumberDep" runat="server" CssClass="textbox" /><asp:Image ID="imgNumberDep" runat="server" ImageUrl="~/images/ayuda.gif" /></div>
            <div class="field"><asp:Label ID="lblCountry" runat="server" CssClass="labelsbold" /><asp:DropDownList ID="cboCountry" runat="server" CssClass="textbox" /><asp:Image ID="imgCountry" runat="server" ImageUrl="~/images/ayuda.gif" /></div>
            <div class="field"><asp:Label ID="lblCity" runat="server" CssClass="labelsbold" /><asp:DropDownList ID="cboCity" runat="server" CssClass="textbox" /><asp:Image ID="imgCity" runat="server" ImageUrl="~/images/ayuda.gif" /></div>
            <div class="field"><asp:Label ID="lblSite" runat="server" CssClass="labelsbold" /><asp:DropDownList ID="cboSite" runat="server" CssClass="textbox" /><asp:Image ID="imgSite" runat="server" ImageUrl="~/images/ayuda.gif" /></div>
            <div class="field"><asp:Label ID="lblBuilding" runat="server" CssClass="labelsbold" /><asp:DropDownList ID="cboBuilding" runat="server" CssClass="textbox" /><asp:Image ID="imgBuilding" runat="server" ImageUrl="~/images/ayuda.gif" /></div>
            <div class="field"><asp:Label ID="lblFloor" runat="server" CssClass="labelsbold" /><asp:DropDownList ID="cboFloor" runat="server" CssClass="textbox" /><asp:Image ID="imgFloor" runat="server" ImageUrl="~/images/ayuda.gif" /></div>
            <div class="field"><asp:Label ID="lblCompany" runat="server" CssClass="labelsbold" /><asp:DropDownList ID="cboCompany" runat="server" CssClass="textbox" /><asp:Image ID="imgCompany" runat="server" ImageUrl="~/images/ayuda.gif" /></div>
            <div class="field"><asp:Label ID="lblUserBirthdate" runat="server" CssClass="labelsbold" /><rad:RadDatePicker ID="cboUserBirthdate" runat="server" CssClass="textbox" Visible="false" /></div>
            <div class="buttons"><asp:Button ID="cmdUsersNext" runat="server" Text="<%$ Resources:Resource, Next %>" OnClick="cmdUsersNext_Click" /></div>
            <input type="hidden" id="txtUsers" runat="server" />
        </rad:RadAjaxPanel>
    </asp:Panel>
    <asp:Panel ID="pnlStationProfile" runat="server">
        <h2><asp:Literal runat="server" Text="<%$ Resources:Resource, StationData %>" /></h2>
        <div id="pnlStationContent" runat="server"></div>
        <div class="buttons"><asp:Button ID="cmdStationNext" runat="server" Text="<%$ Resources:Resource, Next %>" OnClick="cmdStationNext_Click" /></div>
        <input type="hidden" id="txtStationProfile" runat="server" />
    </asp:Panel>
    <asp:Panel ID="pnlAdditionalData" runat="server">
        <h2><asp:Literal runat="server" Text="<%$ Resources:Resource, AdditionalData %>" /></h2>
        <div id="pnlAdditionalContent" runat="server"></div>
        <div class="buttons"><asp:Button ID="cmdAdditionalNext" runat="server" Text="<%$ Resources:Resource, Next %>" OnClick="cmdAdditionalNext_Click" /></div>
        <input type="hidden" id="txtAdditional" runat="server" />
        <input type="hidden" id="txtAdditionalNumber" runat="server" />
    </asp:Panel>
    <asp:Panel ID="pnlFarewell" runat="server">
        <p><asp:Label ID="txtFarewell" runat="server" /></p>
        <div class="buttons"><asp:Button ID="cmdFarewellEnd" runat="server" Text="<%$ Resources:Resource, Finish %>" OnClick="cmdFarewellEnd_Click" /></div>
    </asp:Panel>
    <input type="hidden" id="txtPcId" runat="server" />
    <input type="hidden" id="txtUserId" runat="server" />
    <rad:RadAjaxManager ID="ajxManager" runat="server" OnAjaxRequest="ajxManager_AjaxRequest" />
    <rad:RadWindowManager ID="rwmWindow" runat="server">
        <rad:RadWindow ID="rdwWinOne" runat="server" NavigateUrl="~/Pages/SearchClient.aspx" Width="720px" Height="520px" Modal="true" />
    </rad:RadWindowManager>
</asp:Content>
