<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.QuickLinkContainer" AutoEventWireup="false" %>
<asp:PlaceHolder id="phQuickLinks" runat="server" />
