<%@ Page Language="C#" Inherits="Alritra.Web.error" AutoEventWireup="false" %>
<html>
<head><title>Error</title></head>
<body>
	<form id="frmError" runat="server">
		<h2>Error</h2>
		<asp:Label id="lblError" runat="server" />
		<asp:Panel id="pnlDebugInfo" runat="server">
			<p><asp:Label id="lblSource" runat="server" /></p>
			<pre><asp:Label id="lblTrace" runat="server" /></pre>
		</asp:Panel>
	</form>
</body>
</html>
