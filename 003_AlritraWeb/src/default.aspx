<%@ Page Language="C#" Inherits="Alritra.Web.login" AutoEventWireup="false" %>
<html>
<head><title>Sign in</title></head>
<body>
	<form id="frmLogin" runat="server">
		<p>Login <asp:TextBox id="txtLogin" runat="server" /></p>
		<p>Password <asp:TextBox id="txtPassword" TextMode="Password" runat="server" /></p>
		<asp:Button id="btnLogin" Text="Sign in" runat="server" />
		<asp:Label id="lblLoginFailed" Text="Login failed" ForeColor="Red" Visible="false" runat="server" />
	</form>
</body>
</html>
