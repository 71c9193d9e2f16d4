<%@ Control Language="C#" AutoEventWireup="true" Inherits="CountWidgetWeb.Controls.PageGridControl" %>
<asp:Panel ID="PagesGridPanel" runat="server" CssClass="gridpanel">
    <asp:GridView ID="PagesGrid" runat="server" AutoGenerateColumns="false" CssClass="grid">
        <Columns>
            <asp:BoundField DataField="Name" HeaderText="Page" />
            <asp:BoundField DataField="PageUrl" HeaderText="Url" />
            <asp:BoundField DataField="MonthCount" HeaderText="Month" />
            <asp:BoundField DataField="YearCount" HeaderText="Year" />
            <asp:BoundField DataField="TotalCount" HeaderText="Total" />
        </Columns>
    </asp:GridView>
</asp:Panel>
