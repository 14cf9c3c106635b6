<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.Planning.TopMenuLink" AutoEventWireup="false" %>
| <asp:HyperLink id="lnkUserStories" Text="User stories" runat="server" />
| <asp:HyperLink id="lnkIterations" Text="Iterations" runat="server" />
| <asp:HyperLink id="lnkReleases" Text="Releases" runat="server" />
