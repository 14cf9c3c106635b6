<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.GraphContainer" AutoEventWireup="false" %>
<asp:Panel id="pnlGraph" runat="server" />
