<%@ Page Title="Login Help" Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" Inherits="CountWidgetWeb.LoginHelp" %>
<%@ Register Assembly="LorriFen.Web.Controls" Namespace="LorriFen.Web.Controls" TagPrefix="lf" %>
<%@ Register Src="~/Controls/LoginControl.ascx" TagPrefix="uc" TagName="LoginControl" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContentArea" runat="server">
    <lf:MenuControl ID="MenuControl" runat="server" />
    <asp:Panel ID="LoginHelpPanel" runat="server" CssClass="contentpanel">
        <h1>Login Help</h1>
        <p>Enter your email address or your user name and we will send you your login information.</p>
        <lf:LabelTextBoxControl ID="EmailControl" runat="server" LabelText="Email Address:" />
        <lf:LabelTextBoxControl ID="UserNameControl" runat="server" LabelText="User Name:" />
        <asp:ImageButton ID="SendLoginHelpButton" runat="server" ImageUrl="~/Images/Send.png" AlternateText="Send" ToolTip="Send" OnClick="SendLoginHelpButton_Click" />
        <asp:Label ID="StatusLabel" runat="server" Visible="false" />
    </asp:Panel>
</asp:Content>
<asp:Content ID="RightContent" ContentPlaceHolderID="RightColumnContent" runat="server">
    <uc:LoginControl ID="Login" runat="server" />
</asp:Content>
