<%@ Page Title="Demo" Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" Inherits="CountWidgetWeb.DemoPage" %>
<%@ Register Assembly="LorriFen.Web.Controls" Namespace="LorriFen.Web.Controls" TagPrefix="lf" %>
<%@ Register Assembly="CountWidgetControl" Namespace="CountWidgetControl" TagPrefix="cw" %>
<%@ Register Src="~/Controls/LoginControl.ascx" TagPrefix="uc" TagName="LoginControl" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContentArea" runat="server">
    <lf:MenuControl ID="MenuControl" runat="server" />
    <asp:Panel ID="MainContentPanel" runat="server" CssClass="mainpanel">
        <asp:Panel ID="ContentPanel" runat="server" CssClass="contentpanel">
            <h1>Demo</h1>
            <p>Each button counts one more vote for its widget and shows the count the count service returns.</p>
            <div class="demorow">
                <asp:ImageButton ID="WidgetButton" runat="server" ImageUrl="~/Images/Vote.png" AlternateText="Vote" ToolTip="Vote" OnClick="WidgetButton_Click" />
                <cw:CountWidget ID="CountWidget2" runat="server" />
            </div>
            <div class="demorow">
                <asp:ImageButton ID="VoteBlackGoldButton" runat="server" ImageUrl="~/Images/VoteBlackGold.png" AlternateText="Vote Black and Gold" ToolTip="Vote Black and Gold" OnClick="VoteBlackGoldButton_Click" />
                <cw:CountWidget ID="CountWidget3" runat="server" />
            </div>
            <div class="demorow">
                <asp:ImageButton ID="VoteLightBlue" runat="server" ImageUrl="~/Images/VoteLightBlue.png" AlternateText="Vote Light Blue" ToolTip="Vote Light Blue" OnClick="VoteLightBlueButton_Click" />
                <cw:CountWidget ID="CountWidget4" runat="server" />
            </div>
            <p>Type a number to show it on the widget.</p>
            <div class="demorow">
                <lf:LabelTextBoxControl ID="ManualDisplay" runat="server" LabelText="Number:" />
                <asp:ImageButton ID="UpdateCountButton2" runat="server" ImageUrl="~/Images/UpdateCount.png" AlternateText="Show" ToolTip="Show" OnClick="WidgetButton2_Click" />
                <cw:CountWidget ID="CountWidget1" runat="server" />
            </div>
            <lf:TipControl ID="ApplyStylesTipControl" runat="server" />
        </asp:Panel>
    </asp:Panel>
</asp:Content>
<asp:Content ID="RightContent" ContentPlaceHolderID="RightColumnContent" runat="server">
    <uc:LoginControl ID="Login" runat="server" />
    <cw:CountWidget ID="CountWidget" runat="server" />
</asp:Content>
