<%@ Control Language="C#" Inherits="Alritra.Web.Controls.Header" AutoEventWireup="false" %>
<div class="header">
	<asp:Label id="lblLoggedUser" runat="server" />
	<asp:DropDownList id="lstProjects" AutoPostBack="true" DataTextField="Name" DataValueField="ProjectId" runat="server" />
	<asp:LinkButton id="lbLogOut" Text="Log out" runat="server" />
</div>
