<%@ Control Language="C#" AutoEventWireup="true" Inherits="CountWidgetWeb.Controls.SaveCancelControl" %>
<asp:Panel ID="SaveCancelControlMainPanel" runat="server" CssClass="savecancel">
    <asp:Panel ID="SaveCancelControlsPanel" runat="server" CssClass="savecancelcontrols">
        <asp:ImageButton ID="SaveAndAddNewButton" runat="server" ImageUrl="~/Images/SaveAndAddNewGray.png" AlternateText="Save And Add New" ToolTip="Save And Add New" OnClick="SaveAndAddNewButton_Click" />
        <asp:ImageButton ID="SaveButton" runat="server" ImageUrl="~/Images/SaveGray.png" AlternateText="Save" ToolTip="Save" OnClick="SaveButton_Click" />
        <asp:ImageButton ID="CancelButton" runat="server" ImageUrl="~/Images/CancelGray.png" AlternateText="Cancel" ToolTip="Cancel" OnClick="CancelButton_Click" />
    </asp:Panel>
</asp:Panel>
