<%@ Page Title="Reports" Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" Inherits="CountWidgetWeb.Members.ReportsPage" %>
<%@ Register Assembly="LorriFen.Web.Controls" Namespace="LorriFen.Web.Controls" TagPrefix="lf" %>
<%@ Register Src="~/Controls/LoginControl.ascx" TagPrefix="uc" TagName="LoginControl" %>
<%@ Register Src="~/Controls/PageGridControl.ascx" TagPrefix="uc" TagName="PageGridControl" %>
<%@ Register Src="~/Controls/WidgetGridControl.ascx" TagPrefix="uc" TagName="WidgetGridControl" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContentArea" runat="server">
    <lf:MenuControl ID="MenuControl" runat="server" />
    <asp:Panel ID="MainContentPanel" runat="server" CssClass="contentpanel">
        <lf:LabelComboBoxControl ID="SelectedSiteControl" runat="server" LabelText="Site:" />
        <lf:CollapsiblePanelControl ID="PageGridPanel" runat="server" HeaderText="Pages" CollapsedHeight="100%" ExpandedHeight="100%" Expanded="true">
            <Content>
                <uc:PageGridControl ID="PagesGrid" runat="server" />
                <asp:Label ID="NoPagesLabel" runat="server" Text="This site has no pages." Visible="false" />
            </Content>
        </lf:CollapsiblePanelControl>
        <lf:CollapsiblePanelControl ID="WidgetGridPanel" runat="server" HeaderText="Widgets" CollapsedHeight="100%" ExpandedHeight="100%" Expanded="true">
            <Content>
                <lf:LabelComboBoxControl ID="SelectedPageControl" runat="server" LabelText="Page:" Visible="false" />
                <uc:WidgetGridControl ID="WidgetsGrid" runat="server" />
                <asp:Label ID="NoWidgetsLabel" runat="server" Text="This site has no widgets." Visible="false" />
            </Content>
        </lf:CollapsiblePanelControl>
    </asp:Panel>
</asp:Content>
<asp:Content ID="RightColumn" ContentPlaceHolderID="RightColumnContent" runat="server">
    <uc:LoginControl ID="Login" runat="server" />
</asp:Content>
