<%@ Control Language="C#" AutoEventWireup="true" Inherits="CountWidgetWeb.Controls.WidgetListEditorControl" %>
<%@ Register Assembly="LorriFen.Web.Controls" Namespace="LorriFen.Web.Controls" TagPrefix="lf" %>
<%@ Register Src="~/Controls/AddEditDeleteControl.ascx" TagPrefix="uc" TagName="AddEditDeleteControl" %>
<%@ Register Src="~/Controls/WidgetEditorControl.ascx" TagPrefix="uc" TagName="WidgetEditorControl" %>
<asp:Panel ID="WidgetListEditorMainPanel" runat="server" CssClass="listeditor">
    <lf:LabelComboBoxControl ID="SelectedSiteControl" runat="server" LabelText="Site:" />
    <lf:LabelComboBoxControl ID="SelectedPageControl" runat="server" LabelText="Page:" />
    <uc:AddEditDeleteControl ID="AddEditDeleteControl" runat="server" EditorType="WidgetList" ParentControlID="WidgetListEditor" />
    <asp:ListBox ID="WidgetsListBox" runat="server" Rows="6" CssClass="listbox" AutoPostBack="true" OnSelectedIndexChanged="OnWidgetSelected" />
    <asp:Label ID="StatusLabel" runat="server" CssClass="statuslabel" Visible="false" />
    <uc:WidgetEditorControl ID="WidgetEditor" runat="server" />
</asp:Panel>
