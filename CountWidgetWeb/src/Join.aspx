<%@ Page Title="Join" Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" Inherits="CountWidgetWeb.Join" %>
<%@ Register Assembly="LorriFen.Web.Controls" Namespace="LorriFen.Web.Controls" TagPrefix="lf" %>
<%@ Register Assembly="CountWidgetControl" Namespace="CountWidgetControl" TagPrefix="cw" %>
<%@ Register Src="~/Controls/LoginControl.ascx" TagPrefix="uc" TagName="LoginControl" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContentArea" runat="server">
    <lf:MenuControl ID="MenuControl" runat="server" />
    <asp:Panel ID="ContentPanel" runat="server" CssClass="contentpanel">
        <h1>Join</h1>
        <asp:Label ID="InfoLabel" runat="server" CssClass="infolabel" Text="Create your account: the fields marked * are required." />
        <lf:LabelTextBoxControl ID="EmailControl" runat="server" LabelText="Email Address: *" />
        <lf:LabelTextBoxControl ID="CompanyControl" runat="server" LabelText="Company Name: *" />
        <lf:LabelTextBoxControl ID="YourNameControl" runat="server" LabelText="Your Name: *" />
        <lf:LabelTextBoxControl ID="UserNameControl" runat="server" LabelText="User Name: *" />
        <lf:LabelPasswordControl ID="PasswordControl" runat="server" LabelText="Password: *" />
        <lf:LabelPasswordControl ID="PasswordControl2" runat="server" LabelText="Confirm Password: *" />
        <lf:LabelTextBoxControl ID="WebSiteControl" runat="server" LabelText="Web Site:" />
        <lf:LabelTextBoxControl ID="PhoneControl" runat="server" LabelText="Phone:" />
        <lf:LabelTextBoxControl ID="AddressControl" runat="server" LabelText="Address:" />
        <lf:LabelTextBoxControl ID="AddressControl2" runat="server" LabelText="Address 2:" />
        <lf:LabelTextBoxControl ID="CityControl" runat="server" LabelText="City:" />
        <lf:LabelComboBoxControl ID="CountryControl" runat="server" LabelText="Country:" />
        <lf:LabelComboBoxControl ID="StateControl" runat="server" LabelText="State:" />
        <lf:LabelTextBoxControl ID="ZipCodeControl" runat="server" LabelText="Zip Code:" />
        <asp:ImageButton ID="CreateAccountButton" runat="server" ImageUrl="~/Images/CreateAccount.png" AlternateText="Create Account" ToolTip="Create Account" OnClick="CreateAccountButton_Click" />
        <asp:Label ID="StatusLabel" runat="server" CssClass="statuslabel" Visible="false" />
        <cw:CountWidget ID="CountWidget" runat="server" Visible="false" />
    </asp:Panel>
</asp:Content>
<asp:Content ID="RightContent" ContentPlaceHolderID="RightColumnContent" runat="server">
    <uc:LoginControl ID="Login" runat="server" />
</asp:Content>
