<%@ Control Language="C#" AutoEventWireup="true" Inherits="CountWidgetWeb.Controls.AddEditDeleteControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Panel ID="AddEditDeleteMainPanel" runat="server" CssClass="addeditdelete">
    <asp:Panel ID="AddEditDeleteControlsContainer" runat="server" CssClass="addeditdeletecontrols">
        <asp:ImageButton ID="AddButton" runat="server" ImageUrl="~/Images/Add.png" AlternateText="Add" ToolTip="Add" OnClick="AddButton_Click" />
        <asp:ImageButton ID="EditButton" runat="server" ImageUrl="~/Images/EditGray.png" AlternateText="Edit" ToolTip="Edit" OnClick="EditButton_Click" />
        <asp:ImageButton ID="DeleteButton" runat="server" ImageUrl="~/Images/DeleteGray.png" AlternateText="Delete" ToolTip="Delete" OnClick="DeleteButton_Click" />
        <ajaxToolkit:ConfirmButtonExtender ID="ConfirmDelete" runat="server" TargetControlID="DeleteButton" ConfirmText="Are you sure you wish to delete this item?" />
    </asp:Panel>
</asp:Panel>
