<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.StatsContainer" AutoEventWireup="false" %>
<p>Stats for <asp:LinkButton id="lbIteration" runat="server" /> | <asp:LinkButton id="lbRelease" runat="server" /></p>
<asp:Panel id="pnlStats" runat="server" />
