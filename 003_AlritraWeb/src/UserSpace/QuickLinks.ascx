<%@ Control Language="C#" Inherits="Alritra.Web.UserSpace.QuickLinks" AutoEventWireup="false" %>
<asp:HyperLink id="lnkAddUser" Text="Add user" runat="server" />
