<%@ Control LinePragmas="false" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Panel ID="LabelCalendarMainPanel" runat="server">
    <asp:Label ID="Label" runat="server" />
    <asp:TextBox ID="TextBox" runat="server" />
    <asp:ImageButton ID="CalendarButton" runat="server" CausesValidation="false" OnClientClick="return false;" />
    <ajaxToolkit:CalendarExtender ID="CalendarExtender" runat="server" TargetControlID="TextBox" />
</asp:Panel>
