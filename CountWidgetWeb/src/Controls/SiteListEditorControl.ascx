<%@ Control Language="C#" AutoEventWireup="true" Inherits="CountWidgetWeb.Controls.SiteListEditorControl" %>
<%@ Register Src="~/Controls/AddEditDeleteControl.ascx" TagPrefix="uc" TagName="AddEditDeleteControl" %>
<%@ Register Src="~/Controls/SiteEditorControl.ascx" TagPrefix="uc" TagName="SiteEditorControl" %>
<asp:Panel ID="SiteListEditorMainPanel" runat="server" CssClass="listeditor">
    <uc:AddEditDeleteControl ID="AddEditDeleteControl" runat="server" EditorType="SiteList" ParentControlID="SiteListEditor" AddAlwaysVisible="true" />
    <asp:ListBox ID="SitesListBox" runat="server" Rows="6" CssClass="listbox" AutoPostBack="true" OnSelectedIndexChanged="OnSiteSelected" />
    <asp:Label ID="StatusLabel" runat="server" CssClass="statuslabel" Visible="false" />
    <uc:SiteEditorControl ID="SiteEditor" runat="server" />
</asp:Panel>
