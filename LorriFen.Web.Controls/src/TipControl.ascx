<%@ Control LinePragmas="false" %>
<asp:Panel ID="TipControlMainPanel" runat="server" CssClass="tipcontrol">
    <asp:Label ID="TipLabel" runat="server" />
</asp:Panel>
