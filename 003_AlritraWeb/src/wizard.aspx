<%@ Page Language="C#" Inherits="Alritra.Web.Wizard" AutoEventWireup="false" %>
<%@ Register TagPrefix="al" Namespace="Alritra.Web" Assembly="Alritra.Web" %>
<html>
<head><title>Wizard</title></head>
<body>
	<al:Form id="frmWizard" method="post" runat="server">
		<asp:PlaceHolder id="phCenter" runat="server" />
	</al:Form>
</body>
</html>
