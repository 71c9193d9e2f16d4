<%@ Page Title="Subscriptions" Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" Inherits="CountWidgetWeb.SubscriptionsPage" %>
<%@ Register Assembly="LorriFen.Web.Controls" Namespace="LorriFen.Web.Controls" TagPrefix="lf" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContentArea" runat="server">
    <lf:MenuControl ID="MenuControl" runat="server" />
    <div class="contentpanel">
        <h1>Subscriptions</h1>
        <p>The CountWidget subscription plans.</p>
    </div>
</asp:Content>
