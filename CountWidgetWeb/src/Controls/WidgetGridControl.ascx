<%@ Control Language="C#" AutoEventWireup="true" Inherits="CountWidgetWeb.Controls.WidgetGridControl" %>
<asp:Panel ID="WidgetsGridPanel" runat="server" CssClass="gridpanel">
    <asp:GridView ID="WidgetsGrid" runat="server" AutoGenerateColumns="false" CssClass="grid">
        <Columns>
            <asp:BoundField DataField="Name" HeaderText="Widget" />
            <asp:BoundField DataField="MonthCount" HeaderText="Month" />
            <asp:BoundField DataField="YearCount" HeaderText="Year" />
            <asp:BoundField DataField="TotalCount" HeaderText="Total" />
        </Columns>
    </asp:GridView>
</asp:Panel>
