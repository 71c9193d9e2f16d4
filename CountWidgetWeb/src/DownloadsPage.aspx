<%@ Page Title="Downloads" Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" Inherits="CountWidgetWeb.DownloadsPage" %>
<%@ Register Assembly="LorriFen.Web.Controls" Namespace="LorriFen.Web.Controls" TagPrefix="lf" %>
<%@ Register Assembly="CountWidgetControl" Namespace="CountWidgetControl" TagPrefix="cw" %>
<%@ Register Src="~/Controls/LoginControl.ascx" TagPrefix="uc" TagName="LoginControl" %>
<%@ Register Src="~/Controls/WebButtonControl.ascx" TagPrefix="uc" TagName="WebButtonControl" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContentArea" runat="server">
    <lf:MenuControl ID="MenuControl" runat="server" />
    <asp:Panel ID="MainContentPanel" runat="server" CssClass="mainpanel">
        <h1>Downloads</h1>
        <lf:TipControl ID="DownoadsTip" runat="server" />
        <asp:Panel ID="DownloadsPanel" runat="server" CssClass="contentpanel">
            <div class="downloadrow">
                <uc:WebButtonControl ID="DownloadBinaryButton" runat="server" ButtonNumber="1" ButtonText="CountWidget Control (binaries)" />
                <cw:CountWidget ID="CountWidget1" runat="server" />
            </div>
            <div class="downloadrow">
                <uc:WebButtonControl ID="DownloadSourceButton" runat="server" ButtonNumber="2" ButtonText="CountWidget Control (source)" />
                <cw:CountWidget ID="CountWidget2" runat="server" />
            </div>
            <div class="downloadrow">
                <uc:WebButtonControl ID="DownloadCompleteButton" runat="server" ButtonNumber="3" ButtonText="CountWidget Complete" />
                <cw:CountWidget ID="CountWidget3" runat="server" />
            </div>
            <div class="downloadrow">
                <uc:WebButtonControl ID="DownloadDocumentationButton" runat="server" ButtonNumber="4" ButtonText="User's Guide" />
                <cw:CountWidget ID="CountWidget4" runat="server" />
            </div>
        </asp:Panel>
    </asp:Panel>
</asp:Content>
<asp:Content ID="RightContent" ContentPlaceHolderID="RightColumnContent" runat="server">
    <uc:LoginControl ID="Login" runat="server" />
    <cw:CountWidget ID="CountWidget" runat="server" />
</asp:Content>
