<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.YesterdayContainer" AutoEventWireup="false" %>
<asp:Panel id="pnlYesterday" runat="server" />
