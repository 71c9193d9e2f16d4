<%@ Control LinePragmas="false" %>
<asp:Panel ID="LabelCheckBoxMainPanel" runat="server">
    <asp:Panel ID="LabelCheckBoxLeftControlsContainer" runat="server" Visible="false">
        <asp:CheckBox ID="CheckBox" runat="server" />
        <asp:Label ID="Label" runat="server" />
    </asp:Panel>
    <asp:Panel ID="LabelCheckBoxRightControlsContainer" runat="server">
        <asp:Label ID="RightLabel" runat="server" />
        <asp:CheckBox ID="RightCheckBox" runat="server" />
    </asp:Panel>
</asp:Panel>
