<%@ Control Language="C#" AutoEventWireup="true" Inherits="CountWidgetWeb.Controls.WidgetEditorControl" %>
<%@ Register Assembly="LorriFen.Web.Controls" Namespace="LorriFen.Web.Controls" TagPrefix="lf" %>
<%@ Register Src="~/Controls/SaveCancelControl.ascx" TagPrefix="uc" TagName="SaveCancelControl" %>
<asp:Panel ID="WidgetEditorMainPanel" runat="server" CssClass="editor">
    <lf:LabelTextBoxControl ID="WidgetIDControl" runat="server" LabelText="Widget ID:" Enabled="false" />
    <lf:LabelTextBoxControl ID="WidgetNameControl" runat="server" LabelText="Widget Name:" />
    <uc:SaveCancelControl ID="SaveCancelControl" runat="server" ParentControlID="WidgetListEditor" />
</asp:Panel>
