<%@ Control Language="C#" AutoEventWireup="true" Inherits="CountWidgetWeb.Controls.SiteEditorControl" %>
<%@ Register Assembly="LorriFen.Web.Controls" Namespace="LorriFen.Web.Controls" TagPrefix="lf" %>
<%@ Register Src="~/Controls/SaveCancelControl.ascx" TagPrefix="uc" TagName="SaveCancelControl" %>
<asp:Panel ID="SiteEditorMainPanel" runat="server" CssClass="editor">
    <lf:LabelTextBoxControl ID="SiteIDControl" runat="server" LabelText="Site ID:" Enabled="false" />
    <lf:LabelTextBoxControl ID="SiteNameControl" runat="server" LabelText="Site Name:" />
    <lf:LabelTextBoxControl ID="SiteUrlControl" runat="server" LabelText="Site Url:" />
    <uc:SaveCancelControl ID="SaveCancelControl" runat="server" ParentControlID="SiteListEditor" />
</asp:Panel>
