<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.TopMenuContainer" AutoEventWireup="false" %>
<asp:Panel id="pnlTopMenu" runat="server">
	<asp:HyperLink id="lnkDashboard" Text="Dashboard" runat="server" />
	| <asp:HyperLink id="lnkTeam" Text="Team" runat="server" />
</asp:Panel>
