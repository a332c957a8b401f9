<%@ Control Language="C#" AutoEventWireup="true" Inherits="Renlaza.GALVARA.Web.Console.Controls.SearchControl" %>
<asp:Panel runat="server" CssClass="search" DefaultButton="btnSearch">
    <asp:TextBox ID="txtSearch" runat="server" />
    <asp:Button ID="btnSearch" runat="server" Text="<%$ Resources:Resource, Search %>" OnClick="btnSearch_Click" />
    <asp:LinkButton ID="lnkAdvanced" runat="server" Text="<%$ Resources:Resource, SearchStations %>" OnClick="lnkAdvanced_Click" />
    <div class="fields">
        <asp:Repeater ID="rptFields" runat="server">
            <ItemTemplate>
                <asp:CheckBox ID="chkField" runat="server" Checked='<%# Eval("IsChecked") %>' Text='<%# Eval("Text") %>' />
                <asp:HiddenField ID="hdnField" runat="server" Value='<%# Eval("Name") %>' />
            </ItemTemplate>
        </asp:Repeater>
    </div>
</asp:Panel>
