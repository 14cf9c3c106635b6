<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.Planning.Iterations.Edit" AutoEventWireup="false" %>
<%@ Register TagPrefix="ew" Namespace="eWorld.UI" Assembly="eWorld.UI" %>
<h2>Iteration</h2>
<asp:Panel id="mainPanel" runat="server">
	<p>Release <asp:DropDownList id="ddReleaseId" runat="server" /></p>
	<p>Name <asp:TextBox id="txtName" runat="server" /></p>
	<p>Description <asp:TextBox id="txtDescription" TextMode="MultiLine" runat="server" /></p>
	<p>Start date <ew:CalendarPopup id="cpStartDate" runat="server" /></p>
	<p>Duration (weeks) <asp:TextBox id="txtDuration" Text="2" runat="server" /></p>
	<p>Velocity <asp:TextBox id="txtVelocity" Text="0" runat="server" /></p>
</asp:Panel>
<asp:Button id="btnAdd" Text="Save" runat="server" />
