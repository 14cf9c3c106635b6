<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.Planning.QuickLink" AutoEventWireup="false" %>
<p><asp:HyperLink id="lnkAddUserStory" Text="Add user story" runat="server" /></p>
<p><asp:HyperLink id="lnkAddIteration" Text="Add iteration" runat="server" /></p>
<p><asp:HyperLink id="lnkAddRelease" Text="Add release" runat="server" /></p>
