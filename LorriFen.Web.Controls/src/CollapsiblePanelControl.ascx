<%@ Control LinePragmas="false" %>
<asp:Panel ID="CollapsiblePanelMainPanel" runat="server">
    <asp:Panel ID="CollapsibleHeaderPanel" runat="server">
        <asp:ImageButton ID="CollapseButton" runat="server" CausesValidation="false" />
        <asp:Label ID="CollapsiblePanelHeaderLabel" runat="server" />
    </asp:Panel>
    <asp:Panel ID="MainContent" runat="server" />
</asp:Panel>
