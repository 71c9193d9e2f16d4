<%@ Control LinePragmas="false" %>
<asp:Panel ID="LabelComboBoxMainPanel" runat="server">
    <asp:Label ID="Label" runat="server" />
    <asp:Panel ID="ControlsContainer" runat="server">
        <asp:DropDownList ID="ComboBox" runat="server" />
    </asp:Panel>
</asp:Panel>
