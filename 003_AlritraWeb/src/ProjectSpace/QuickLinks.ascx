<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.QuickLinks" AutoEventWireup="false" %>
<asp:HyperLink id="lnkAddProject" Text="Add project" runat="server" />
