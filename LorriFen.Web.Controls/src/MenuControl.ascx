<%@ Control LinePragmas="false" %>
<asp:Panel ID="MenuControlMainPanel" runat="server" CssClass="menucontrol">
    <asp:LinkButton ID="MenuButton1" runat="server" CommandArgument="1" CausesValidation="false" Visible="false" />
    <asp:LinkButton ID="MenuButton2" runat="server" CommandArgument="2" CausesValidation="false" Visible="false" />
    <asp:LinkButton ID="MenuButton3" runat="server" CommandArgument="3" CausesValidation="false" Visible="false" />
    <asp:LinkButton ID="MenuButton4" runat="server" CommandArgument="4" CausesValidation="false" Visible="false" />
    <asp:LinkButton ID="MenuButton5" runat="server" CommandArgument="5" CausesValidation="false" Visible="false" />
    <asp:LinkButton ID="MenuButton6" runat="server" CommandArgument="6" CausesValidation="false" Visible="false" />
</asp:Panel>
