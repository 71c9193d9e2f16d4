<%@ Page Title="Editors" Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" Inherits="CountWidgetWeb.Members.EditorsPage" %>
<%@ Register Assembly="LorriFen.Web.Controls" Namespace="LorriFen.Web.Controls" TagPrefix="lf" %>
<%@ Register Assembly="CountWidgetControl" Namespace="CountWidgetControl" TagPrefix="cw" %>
<%@ Register Src="~/Controls/LoginControl.ascx" TagPrefix="uc" TagName="LoginControl" %>
<%@ Register Src="~/Controls/SiteListEditorControl.ascx" TagPrefix="uc" TagName="SiteListEditorControl" %>
<%@ Register Src="~/Controls/PageListEditorControl.ascx" TagPrefix="uc" TagName="PageListEditorControl" %>
<%@ Register Src="~/Controls/WidgetListEditorControl.ascx" TagPrefix="uc" TagName="WidgetListEditorControl" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContentArea" runat="server">
    <lf:MenuControl ID="MenuControl" runat="server" />
    <asp:Panel ID="EditorContentPanel" runat="server" CssClass="contentpanel">
        <lf:CollapsiblePanelControl ID="SiteEditorPanel" runat="server" HeaderText="Sites" CollapsedHeight="100%" ExpandedHeight="100%" Expanded="true">
            <Content>
                <uc:SiteListEditorControl ID="SiteListEditor" runat="server" />
            </Content>
        </lf:CollapsiblePanelControl>
        <lf:CollapsiblePanelControl ID="PageEditorPanel" runat="server" HeaderText="Pages" CollapsedHeight="100%" ExpandedHeight="100%" Expanded="true">
            <Content>
                <uc:PageListEditorControl ID="PageListEditor" runat="server" />
            </Content>
        </lf:CollapsiblePanelControl>
        <lf:CollapsiblePanelControl ID="WidgetEditorPanel" runat="server" HeaderText="Widgets" CollapsedHeight="100%" ExpandedHeight="100%" Expanded="true">
            <Content>
                <uc:WidgetListEditorControl ID="WidgetListEditor" runat="server" />
            </Content>
        </lf:CollapsiblePanelControl>
    </asp:Panel>
</asp:Content>
<asp:Content ID="RightColumn" ContentPlaceHolderID="RightColumnContent" runat="server">
    <uc:LoginControl ID="Login" runat="server" />
    <cw:CountWidget ID="CountWidget" runat="server" />
</asp:Content>
