<%@ Page Title="CountWidget" Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" Inherits="CountWidgetWeb.Default" %>
<%@ Register Assembly="LorriFen.Web.Controls" Namespace="LorriFen.Web.Controls" TagPrefix="lf" %>
<%@ Register Assembly="CountWidgetControl" Namespace="CountWidgetControl" TagPrefix="cw" %>
<%@ Register Src="~/Controls/LoginControl.ascx" TagPrefix="uc" TagName="LoginControl" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContentArea" runat="server">
    <lf:MenuControl ID="MenuControl" runat="server" />
    <asp:Panel ID="MainContentPanel" runat="server" CssClass="mainpanel">
        <asp:Panel ID="ContentPanel" runat="server" CssClass="contentpanel">
            <asp:Image ID="InlineCountWidgetLogo" runat="server" ImageUrl="~/Images/InlineCountWidgetLogo.png" AlternateText="CountWidget" />
            <h1>CountWidget</h1>
            <p>A page-view counter for your web site: put a count widget on your pages and see how many
               visits each site, page and widget gets.</p>
            <asp:Image ID="Contest" runat="server" ImageUrl="~/Images/Contest.png" AlternateText="Contest" />
            <div class="jellybeans">
                <asp:Image ID="GreenJellyBean" runat="server" ImageUrl="~/Images/GreenJellyBean.png" AlternateText="Green" />
                <asp:Image ID="OrangeJellyBean" runat="server" ImageUrl="~/Images/OrangeJellyBean.png" AlternateText="Orange" />
                <asp:Image ID="RedJellyBean" runat="server" ImageUrl="~/Images/RedJellyBean.png" AlternateText="Red" />
                <asp:Image ID="BlueJellyBean" runat="server" ImageUrl="~/Images/BlueJellyBean.png" AlternateText="Blue" />
            </div>
        </asp:Panel>
    </asp:Panel>
</asp:Content>
<asp:Content ID="RightContent" ContentPlaceHolderID="RightColumnContent" runat="server">
    <asp:Panel ID="RightColumn" runat="server" CssClass="rightpanel">
        <uc:LoginControl ID="Login" runat="server" />
        <cw:CountWidget ID="CountWidget" runat="server" />
    </asp:Panel>
</asp:Content>
