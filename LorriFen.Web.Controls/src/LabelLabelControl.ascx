<%@ Control LinePragmas="false" %>
<asp:Panel ID="LabelLabelMainPanel" runat="server">
    <asp:Label ID="Label" runat="server" />
    <asp:Label ID="ValueLabel" runat="server" />
</asp:Panel>
