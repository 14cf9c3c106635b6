<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.Planning.Stats" AutoEventWireup="false" %>
<p>Stories done: <asp:Label id="lblStoriesCount" runat="server" /></p>
