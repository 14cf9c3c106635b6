<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.Planning.Yesterday" AutoEventWireup="false" %>
<p>Stories done yesterday: <asp:Label id="lblUserStoriesCount" runat="server" /></p>
