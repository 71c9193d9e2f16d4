<%@ Control Language="C#" AutoEventWireup="true" Inherits="CountWidgetWeb.Controls.PageEditorControl" %>
<%@ Register Assembly="LorriFen.Web.Controls" Namespace="LorriFen.Web.Controls" TagPrefix="lf" %>
<%@ Register Src="~/Controls/SaveCancelControl.ascx" TagPrefix="uc" TagName="SaveCancelControl" %>
<asp:Panel ID="PageEditorMainPanel" runat="server" CssClass="editor">
    <lf:LabelTextBoxControl ID="PageIDControl" runat="server" LabelText="Page ID:" Enabled="false" />
    <lf:LabelTextBoxControl ID="PageNameControl" runat="server" LabelText="Page Name:" />
    <lf:LabelTextBoxControl ID="PageUrlControl" runat="server" LabelText="Page Url:" />
    <uc:SaveCancelControl ID="SaveCancelControl" runat="server" ParentControlID="PageListEditor" />
</asp:Panel>
