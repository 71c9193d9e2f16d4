<%@ Control Language="C#" AutoEventWireup="true" Inherits="CountWidgetWeb.Controls.WebButtonControl" %>
<asp:Panel ID="WebButtonMainPanel" runat="server" CssClass="webbutton">
    <asp:LinkButton ID="Button" runat="server" />
</asp:Panel>
