<%@ Control LinePragmas="false" %>
<asp:Panel ID="LabelTextBoxMainPanel" runat="server">
    <asp:Label ID="Label" runat="server" />
    <asp:TextBox ID="TextBox" runat="server" />
</asp:Panel>
