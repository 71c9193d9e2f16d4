<%@ Page Title="Member Home" Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" Inherits="CountWidgetWeb.Members.MemberHome" %>
<%@ Register Assembly="LorriFen.Web.Controls" Namespace="LorriFen.Web.Controls" TagPrefix="lf" %>
<%@ Register Assembly="CountWidgetControl" Namespace="CountWidgetControl" TagPrefix="cw" %>
<%@ Register Src="~/Controls/LoginControl.ascx" TagPrefix="uc" TagName="LoginControl" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContentArea" runat="server">
    <lf:MenuControl ID="MenuControl" runat="server" />
    <asp:Panel ID="MemberHomePanel" runat="server" CssClass="contentpanel">
        <asp:Label ID="YourLicenseLabel" runat="server" CssClass="heading" Text="Your License" />
        <lf:LabelLabelControl ID="CompanyIDControl" runat="server" LabelText="Company ID:" />
        <lf:LabelLabelControl ID="LicenseKeyControl" runat="server" LabelText="License Key:" />
        <lf:TipControl ID="EditorsTip" runat="server" />
    </asp:Panel>
</asp:Content>
<asp:Content ID="RightColumn" ContentPlaceHolderID="RightColumnContent" runat="server">
    <uc:LoginControl ID="Login" runat="server" />
    <cw:CountWidget ID="CountWidget" runat="server" />
</asp:Content>
