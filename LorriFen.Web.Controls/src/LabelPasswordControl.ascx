<%@ Control LinePragmas="false" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Panel ID="LabelTextBoxMainPanel" runat="server">
    <asp:Label ID="Label" runat="server" />
    <asp:TextBox ID="TextBox" runat="server" TextMode="Password" />
    <ajaxToolkit:PasswordStrength ID="PasswordStrength" runat="server" TargetControlID="TextBox" />
</asp:Panel>
