<%@ Page Title="Videos" Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" Inherits="CountWidgetWeb.VideoPage" %>
<%@ Register Assembly="LorriFen.Web.Controls" Namespace="LorriFen.Web.Controls" TagPrefix="lf" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContentArea" runat="server">
    <lf:MenuControl ID="MenuControl" runat="server" />
    <div class="contentpanel">
        <h1>Videos</h1>
        <p>Videos that show how to add a CountWidget to your pages.</p>
    </div>
</asp:Content>
