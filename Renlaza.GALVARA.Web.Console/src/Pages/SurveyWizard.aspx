<%@ Page Language="C#" MasterPageFile="~/MasterPages/Survey.Master" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Pages.SurveyWizard" Title="GALVARA" %>
<asp:Content ContentPlaceHolderID="cphContentOne" runat="server">
    <%-- ajxManager first: the client's ajaxRequest(arg) posts to it --%>
    <rad:RadAjaxManager ID="ajxManager" runat="server" OnAjaxRequest="ajxManager_AjaxRequest" />
    <rad:RadAjaxManager ID="ajxManagerOne" runat="server" />
    <rad:RadWindowManager ID="rwmWindowOne" runat="server">
        <rad:RadWindow ID="rwmPopupOne" runat="server" Width="600px" Height="400px" Modal="true" />
    </rad:RadWindowManager>
    <rad:RadWindowManager ID="rwmWindow" runat="server">
        <rad:RadWindow ID="RadWindow1" runat="server" Width="720px" Height="520px" Modal="true" />
    </rad:RadWindowManager>
    <rad:RadToolbar ID="rbtTool" runat="server" OnClick="rbtTool_OnClick">
        <rad:RadToolbarButton ID="cmdNewSurvey" runat="server" CommandName="cmdNewSurvey" Text="<%$ Resources:Resource, NewSurvey %>" />
        <rad:RadToolbarButton ID="cmdGenerateSurvey" runat="server" CommandName="cmdGenerateSurvey" Text="<%$ Resources:Resource, GenerateSurvey %>" />
        <rad:RadToolbarButton ID="cmdConfigLookUp" runat="server" CommandName="cmdConfigLookUp" Text="<%$ Resources:Resource, LookUpField %>" />
        <rad:RadToolbarButton ID="cmdUpdateDefaults" runat="server" CommandName="cmdUpdateDefaults" Text="<%$ Resources:Resource, UpdateDefaults %>" />
        <rad:RadToolbarButton ID="cmdExitSurvey" runat="server" CommandName="cmdExitSurvey" Text="<%$ Resources:Resource, Exit %>" />
    </rad:RadToolbar>
    <table id="pnlWizardSurvey" runat="server" class="layout">
        <tr><td class="side">
            <rad:RadPanelbar ID="rpbPanelBarOne" runat="server" OnItemClick="rpbPanelBarOne_ItemClick">
                <rad:RadPanelItem runat="server" Text="<%$ Resources:Resource, SurveyGeneral %>" Value="ConfigSurvey" />
                <rad:RadPanelItem runat="server" Text="<%$ Resources:Resource, Users %>" Value="Users" />
                <rad:RadPanelItem runat="server" Text="<%$ Resources:Resource, StationProfile %>" Value="StationProfile" />
                <rad:RadPanelItem runat="server" Text="<%$ Resources:Resource, Additionaldata %>" Value="DataAdditional" />
            </rad:RadPanelbar>
        </td><td>
        <rad:RadMultiPage ID="rmpSurvey" runat="server">
            <rad:PageView ID="pagOne" runat="server">
                <asp:Label ID="lblSubTitulo" runat="server" CssClass="title" Text="<%$ Resources:Resource, SurveyGeneral %>" />
                <table id="pnlInfoField" runat="server" class="form">
                    <tr><td><asp:Label ID="lblUrl" runat="server" Text="<%$ Resources:Resource, SurveyUrl %>" /></td>
                        <td><asp:TextBox ID="txtUrl" runat="server" Columns="80" /></td></tr>
                    <tr><td><asp:Label ID="lblImagen" runat="server" Text="<%$ Resources:Resource, Logo %>" /></td>
                        <td><asp:TextBox ID="txtImagen" runat="server" ReadOnly="true" />
                            <input id="cmdImagen" runat="server" type="file" accept="image/*"
                                onchange="ajaxRequest('|file|' + this.value.split(/[\\/]/).pop())" />
                            <asp:TextBox ID="txtImageSave" runat="server" style="display:none" /></td></tr>
                    <tr><td><asp:Label ID="lblTittle" runat="server" Text="<%$ Resources:Resource, Title %>" /></td>
                        <td><asp:TextBox ID="txtTittle" runat="server" Columns="80" MaxLength="255" /></td></tr>
                    <tr><td><asp:Label ID="lblWelcome" runat="server" Text="<%$ Resources:Resource, Welcome %>" /></td>
                        <td><asp:TextBox ID="txtWelcome" runat="server" Columns="80" /></td></tr>
                    <tr><td><asp:Label ID="lblFarewell" runat="server" Text="<%$ Resources:Resource, Farewell %>" /></td>
                        <td><asp:TextBox ID="txtFarewell" runat="server" Columns="80" /></td></tr>
                </table>
            </rad:PageView>
            <rad:PageView ID="pagTwo" runat="server">
                <asp:Label ID="lblSubTituloTwo" runat="server" CssClass="title" Text="<%$ Resources:Resource, Users %>" />
                <rad:RadMenu ID="rmnMenuUsers" runat="server" OnItemClick="rmnMenu_ItemClick">
                    <rad:RadMenuItem ID="rmiEditUsers" runat="server" Text="<%$ Resources:Resource, EditField %>" Value="EditarUsuarios" />
                </rad:RadMenu>
                <rad:RadGrid ID="grdUser" runat="server" OnNeedDataSource="grdUser_NeedDataSource" OnItemCreated="grdUser_ItemCreated">
                    <MasterTableView DataKeyNames="DataInternal">
                        <Columns>
                        <rad:GridBoundColumn DataField="Data" UniqueName="Data" HeaderText="<%$ Resources:Resource, Field %>" />
                        <rad:GridBoundColumn DataField="DataInternal" UniqueName="DataInternal" Visible="false" />
                        <rad:GridBoundColumn DataField="DataType" UniqueName="DataType" HeaderText="<%$ Resources:Resource, DataType %>" />
                        <rad:GridBoundColumn DataField="Length" UniqueName="Length" HeaderText="<%$ Resources:Resource, Length %>" />
                        <rad:GridBoundColumn DataField="Label" UniqueName="Label" HeaderText="<%$ Resources:Resource, Label %>" />
                        <rad:GridBoundColumn DataField="Description" UniqueName="Description" HeaderText="<%$ Resources:Resource, Description %>" />
                        <rad:GridCheckBoxColumn DataField="Include" UniqueName="Include" HeaderText="<%$ Resources:Resource, Include %>" />
                        <rad:GridCheckBoxColumn DataField="LookUp" UniqueName="LookUp" HeaderText="<%$ Resources:Resource, LookUp %>" />
                        <rad:GridCheckBoxColumn DataField="Visible" UniqueName="Visible" HeaderText="<%$ Resources:Resource, Visible %>" />
                        <rad:GridCheckBoxColumn DataField="Obligatory" UniqueName="Obligatory" HeaderText="<%$ Resources:Resource, Obligatory %>" />
                        <rad:GridCheckBoxColumn DataField="Edit" UniqueName="Edit" HeaderText="<%$ Resources:Resource, Editable %>" />
                        </Columns>
                    </MasterTableView>
                </rad:RadGrid>
                <input id="txtMenuUsers" runat="server" type="hidden" />
            </rad:PageView>
            <rad:PageView ID="pagThree" runat="server">
                <asp:Label ID="lblSubTituloThree" runat="server" CssClass="title" Text="<%$ Resources:Resource, StationProfile %>" />
                <rad:RadMenu ID="rmnMenuProfile" runat="server" OnItemClick="rmnMenu_ItemClick">
                    <rad:RadMenuItem ID="rmiEditStationProfile" runat="server" Text="<%$ Resources:Resource, EditField %>" Value="EditarProfile" />
                </rad:RadMenu>
                <rad:RadGrid ID="grdStationProfile" runat="server" OnNeedDataSource="grdStationProfile_NeedDataSource" OnItemCreated="grdStationProfile_ItemCreated">
                    <MasterTableView DataKeyNames="DataInternal">
                        <Columns>
                        <rad:GridBoundColumn DataField="Data" UniqueName="Data" HeaderText="<%$ Resources:Resource, Field %>" />
                        <rad:GridBoundColumn DataField="DataInternal" UniqueName="DataInternal" Visible="false" />
                        <rad:GridBoundColumn DataField="DataType" UniqueName="DataType" HeaderText="<%$ Resources:Resource, DataType %>" />
                        <rad:GridBoundColumn DataField="Length" UniqueName="Length" HeaderText="<%$ Resources:Resource, Length %>" />
                        <rad:GridBoundColumn DataField="Label" UniqueName="Label" HeaderText="<%$ Resources:Resource, Label %>" />
                        <rad:GridBoundColumn DataField="Description" UniqueName="Description" HeaderText="<%$ Resources:Resource, Description %>" />
                        <rad:GridCheckBoxColumn DataField="Include" UniqueName="Include" HeaderText="<%$ Resources:Resource, Include %>" />
                        <rad:GridCheckBoxColumn DataField="LookUp" UniqueName="LookUp" HeaderText="<%$ Resources:Resource, LookUp %>" />
                        <rad:GridCheckBoxColumn DataField="Visible" UniqueName="Visible" HeaderText="<%$ Resources:Resource, Visible %>" />
                        <rad:GridCheckBoxColumn DataField="Obligatory" UniqueName="Obligatory" HeaderText="<%$ Resources:Resource, Obligatory %>" />
                        <rad:GridCheckBoxColumn DataField="Edit" UniqueName="Edit" HeaderText="<%$ Resources:Resource, Editable %>" />
                        </Columns>
                    </MasterTableView>
                </rad:RadGrid>
                <input id="txtMenuProfile" runat="server" type="hidden" />
            </rad:PageView>
            <rad:PageView ID="pagFour" runat="server">
                <asp:Label ID="lblSubTituloFour" runat="server" CssClass="title" Text="<%$ Resources:Resource, Additionaldata %>" />
                <rad:RadMenu ID="rmnMenuAdditional" runat="server" OnItemClick="rmnMenu_ItemClick">
                    <rad:RadMenuItem ID="rmiEditDataAdditional" runat="server" Text="<%$ Resources:Resource, EditField %>" Value="EditarAdditional" />
                </rad:RadMenu>
                <rad:RadGrid ID="grdDataAdditional" runat="server" OnNeedDataSource="grdDataAdditional_NeedDataSource" OnItemCreated="grdDataAdditional_ItemCreated">
                    <MasterTableView DataKeyNames="DataInternal">
                        <Columns>
                        <rad:GridBoundColumn DataField="Data" UniqueName="Data" HeaderText="<%$ Resources:Resource, Field %>" />
                        <rad:GridBoundColumn DataField="DataInternal" UniqueName="DataInternal" Visible="false" />
                        <rad:GridBoundColumn DataField="DataType" UniqueName="DataType" HeaderText="<%$ Resources:Resource, DataType %>" />
                        <rad:GridBoundColumn DataField="Length" UniqueName="Length" HeaderText="<%$ Resources:Resource, Length %>" />
                        <rad:GridBoundColumn DataField="Label" UniqueName="Label" HeaderText="<%$ Resources:Resource, Label %>" />
                        <rad:GridBoundColumn DataField="Description" UniqueName="Description" HeaderText="<%$ Resources:Resource, Description %>" />
                        <rad:GridCheckBoxColumn DataField="Include" UniqueName="Include" HeaderText="<%$ Resources:Resource, Include %>" />
                        <rad:GridCheckBoxColumn DataField="LookUp" UniqueName="LookUp" HeaderText="<%$ Resources:Resource, LookUp %>" />
                        <rad:GridCheckBoxColumn DataField="Visible" UniqueName="Visible" HeaderText="<%$ Resources:Resource, Visible %>" />
                        <rad:GridCheckBoxColumn DataField="Obligatory" UniqueName="Obligatory" HeaderText="<%$ Resources:Resource, Obligatory %>" />
                        <rad:GridCheckBoxColumn DataField="Edit" UniqueName="Edit" HeaderText="<%$ Resources:Resource, Editable %>" />
                        </Columns>
                    </MasterTableView>
                </rad:RadGrid>
                <input id="txtMenuAdditional" runat="server" type="hidden" />
            </rad:PageView>
            <rad:PageView ID="pagFive" runat="server">
                <table id="tblData" runat="server" class="form">
                    <tr><td colspan="4"><asp:Label ID="lblSubTituloFive" runat="server" CssClass="title" Text="<%$ Resources:Resource, SurveyField %>" /></td></tr>
                    <tr><td><asp:Label ID="lblName" runat="server" Text="<%$ Resources:Resource, Field %>" /></td>
                        <td><asp:TextBox ID="txtName" runat="server" ReadOnly="true" /></td>
                        <td><asp:Label ID="lblLook" runat="server" Text="<%$ Resources:Resource, LookUp %>" /></td>
                        <td><asp:CheckBox ID="chkLookUp" runat="server" Enabled="false" /></td></tr>
                    <tr><td><asp:Label ID="lblInclude" runat="server" Text="<%$ Resources:Resource, Include %>" /></td>
                        <td><asp:CheckBox ID="chkInclude" runat="server" /></td>
                        <td><asp:Label ID="lblVisible" runat="server" Text="<%$ Resources:Resource, Visible %>" /></td>
                        <td><asp:CheckBox ID="chkVisible" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblObligatory" runat="server" Text="<%$ Resources:Resource, Obligatory %>" /></td>
                        <td><asp:CheckBox ID="chkObligatory" runat="server" /></td>
                        <td><asp:Label ID="lblEdit" runat="server" Text="<%$ Resources:Resource, Editable %>" /></td>
                        <td><asp:CheckBox ID="chkEdit" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblLabel" runat="server" Text="<%$ Resources:Resource, Label %>" /></td>
                        <td colspan="3"><asp:TextBox ID="txtLabel" runat="server" Columns="50" MaxLength="80" /></td></tr>
                    <tr><td><asp:Label ID="lblDescription" runat="server" Text="<%$ Resources:Resource, Description %>" /></td>
                        <td colspan="3"><asp:TextBox ID="txtDescription" runat="server" Columns="50" MaxLength="255" /></td></tr>
                    <tr><td colspan="4">
                        <asp:Button ID="cmdSave" runat="server" Text="<%$ Resources:Resource, Save %>" OnClick="cmdSave_Click" />
                        <asp:Button ID="cmdCancel" runat="server" Text="<%$ Resources:Resource, Cancel %>" OnClick="cmdCancel_Click" />
                        <input id="txtData" runat="server" type="hidden" /><input id="txtTab" runat="server" type="hidden" /></td></tr>
                </table>
            </rad:PageView>
            <rad:PageView ID="pagSix" runat="server">
                <table id="pnlNewSurvey" runat="server" class="form">
                    <tr><td><asp:Label ID="lblSubTituloOne" runat="server" CssClass="title" /></td></tr>
                    <tr><td><p id="lblTextCallWizardSurvey" runat="server"></p></td></tr>
                    <tr><td><asp:CheckBoxList ID="lstWizardCheck" runat="server">
                        <asp:ListItem Value="0" Text="<%$ Resources:Resource, Title %>" />
                        <asp:ListItem Value="1" Text="<%$ Resources:Resource, Welcome %>" />
                        <asp:ListItem Value="2" Text="<%$ Resources:Resource, Farewell %>" />
                        <asp:ListItem Value="3" Text="<%$ Resources:Resource, Logo %>" />
                        <asp:ListItem Value="4" Text="<%$ Resources:Resource, Users %>" />
                        <asp:ListItem Value="5" Text="<%$ Resources:Resource, StationProfile %>" />
                        <asp:ListItem Value="6" Text="<%$ Resources:Resource, Additionaldata %>" />
                    </asp:CheckBoxList></td></tr>
                    <tr><td><rad:RadToolbar ID="rbtToolOne" runat="server" OnClick="rbtToolOne_OnClick">
                        <rad:RadToolbarButton ID="cmdCallAssistent" runat="server" CommandName="cmdCallAssistent" Text="<%$ Resources:Resource, CallWizard %>" />
                        <rad:RadToolbarButton ID="cmdExit" runat="server" CommandName="cmdExit" Text="<%$ Resources:Resource, Cancel %>" />
                    </rad:RadToolbar></td></tr>
                </table>
            </rad:PageView>
            <rad:PageView ID="pagSeven" runat="server">
                <table id="pnlPresentation" runat="server" class="form">
                    <tr><td colspan="2"><asp:Label ID="lblWelcomeSurvey" runat="server" CssClass="title" Text="<%$ Resources:Resource, SurveyWelcome %>" /></td></tr>
                    <tr><td><asp:LinkButton ID="lblConfigSurvey" runat="server" OnClick="lblConfigSurvey_Click" Text="<%$ Resources:Resource, SurveyGeneral %>" /></td>
                        <td><asp:Label ID="lblConfigSurveyDes" runat="server" Text="<%$ Resources:Resource, SurveyGeneralHelp %>" /></td></tr>
                    <tr><td><asp:LinkButton ID="lblUsers" runat="server" OnClick="lblUsers_Click" Text="<%$ Resources:Resource, Users %>" /></td>
                        <td><asp:Label ID="lblUsersDes" runat="server" Text="<%$ Resources:Resource, SurveyUsersHelp %>" /></td></tr>
                    <tr><td><asp:LinkButton ID="lblStationProfile" runat="server" OnClick="lblStationProfile_Click" Text="<%$ Resources:Resource, StationProfile %>" /></td>
                        <td><asp:Label ID="lblStationProfileDes" runat="server" Text="<%$ Resources:Resource, SurveyStationHelp %>" /></td></tr>
                    <tr><td><asp:LinkButton ID="lblDataAdditional" runat="server" OnClick="lblDataAdditional_Click" Text="<%$ Resources:Resource, Additionaldata %>" /></td>
                        <td><asp:Label ID="lblDataAdditionalDes" runat="server" Text="<%$ Resources:Resource, SurveyAdditionalHelp %>" /></td></tr>
                </table>
            </rad:PageView>
        </rad:RadMultiPage>
        </td></tr>
    </table>
</asp:Content>
