<%@ Control Language="C#" AutoEventWireup="true" Inherits="CountWidgetWeb.Controls.LoginControl" %>
<%@ Register Assembly="LorriFen.Web.Controls" Namespace="LorriFen.Web.Controls" TagPrefix="lf" %>
<asp:Panel ID="LoginControlMainPanel" runat="server" CssClass="logincontrol">
    <asp:Panel ID="LoginPanel" runat="server">
        <asp:Panel ID="LoginControlsPanel" runat="server">
            <lf:LabelTextBoxControl ID="UserNameControl" runat="server" LabelText="User Name:" />
            <lf:LabelPasswordControl ID="PasswordControl" runat="server" LabelText="Password:" PasswordStrengthEnabled="false" />
            <asp:ImageButton ID="LoginButton" runat="server" ImageUrl="~/Images/Login.png" AlternateText="Login" ToolTip="Login" OnClick="LoginButton_Click" />
        </asp:Panel>
        <asp:Panel ID="LinkButtonsPanel" runat="server">
            <asp:LinkButton ID="ForgotPasswordButton" runat="server" Text="Forgot your login?" OnClick="ForgotPasswordButton_Click" />
            <asp:LinkButton ID="NewUserButton" runat="server" Text="New user? Join" />
        </asp:Panel>
        <asp:Label ID="LoginControlStatusLabel" runat="server" CssClass="loginstatuslabelred" Visible="false" />
    </asp:Panel>
    <asp:Panel ID="LoggedInPanel" runat="server" Visible="false">
        <asp:Label ID="WelcomeLabel" runat="server" />
        <asp:LinkButton ID="MememberHomeButton" runat="server" Text="Member Home" OnClick="MememberHomeButton_Click" />
        <asp:LinkButton ID="LogOutButton" runat="server" Text="Log Out" OnClick="LogOutButton_Click" />
    </asp:Panel>
</asp:Panel>
