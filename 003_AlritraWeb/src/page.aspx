<%@ Page Language="C#" Inherits="Alritra.Web.MainPage" AutoEventWireup="false" %>
<%@ Register TagPrefix="al" Namespace="Alritra.Web" Assembly="Alritra.Web" %>
<html>
<head>
	<title>Planning</title>
	<style type="text/css">
		.currentIteration { font-weight: bold; }
	</style>
	<script type="text/javascript">
		function OpenWizard(url) { window.open(url, 'wizard', 'width=640,height=520,resizable=yes,scrollbars=yes'); }
	</script>
</head>
<body>
	<al:Form id="frmMain" method="post" runat="server">
		<asp:PlaceHolder id="phHeader" runat="server" />
		<asp:PlaceHolder id="phTopMenu" runat="server" />
		<table width="100%">
			<tr>
				<td valign="top" width="20%"><asp:PlaceHolder id="phLeft" runat="server" /></td>
				<td valign="top"><asp:PlaceHolder id="phCenter" runat="server" /></td>
				<td valign="top" width="30%"><asp:PlaceHolder id="phRight" runat="server" /></td>
			</tr>
		</table>
	</al:Form>
</body>
</html>
