<%@ Control Language="C#" Inherits="Alritra.Web.UserSpace.Edit" AutoEventWireup="false" %>
<h2>User</h2>
<asp:Panel id="mainPanel" runat="server">
	<p>Login <asp:TextBox id="txtLogin" runat="server" /></p>
	<p>E-mail <asp:TextBox id="txtEmail" runat="server" /></p>
	<p>Name <asp:TextBox id="txtName" runat="server" /></p>
	<p>Surname <asp:TextBox id="txtSurname" runat="server" /></p>
	<p>Password <asp:TextBox id="txtPassword" runat="server" /></p>
</asp:Panel>
<asp:Button id="btnAdd" Text="Save" runat="server" />
