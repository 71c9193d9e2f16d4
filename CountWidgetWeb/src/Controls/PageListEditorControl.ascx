<%@ Control Language="C#" AutoEventWireup="true" Inherits="CountWidgetWeb.Controls.PageListEditorControl" %>
<%@ Register Assembly="LorriFen.Web.Controls" Namespace="LorriFen.Web.Controls" TagPrefix="lf" %>
<%@ Register Src="~/Controls/AddEditDeleteControl.ascx" TagPrefix="uc" TagName="AddEditDeleteControl" %>
<%@ Register Src="~/Controls/PageEditorControl.ascx" TagPrefix="uc" TagName="PageEditorControl" %>
<asp:Panel ID="PageListEditorMainPanel" runat="server" CssClass="listeditor">
    <lf:LabelComboBoxControl ID="SelectedSiteControl" runat="server" LabelText="Site:" />
    <uc:AddEditDeleteControl ID="AddEditDeleteControl" runat="server" EditorType="PageList" ParentControlID="PageListEditor" />
    <asp:ListBox ID="PagesListBox" runat="server" Rows="6" CssClass="listbox" AutoPostBack="true" OnSelectedIndexChanged="OnPageSelected" />
    <asp:Label ID="StatusLabel" runat="server" CssClass="statuslabel" Visible="false" />
    <uc:PageEditorControl ID="PageEditor" runat="server" />
</asp:Panel>
