<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.Planning.Iterations.Edit" AutoEventWireup="false" %>
<%@ Register TagPrefix="ew" Namespace="eWorld.UI" Assembly="eWorld.UI" %>
<h2>Iteration</h2>
<asp:Panel id="mainPanel" runat="server">
	<p>Release <asp:DropDownList id="ddReleaseId" runat="server" /></p>
	<p>Name <asp:TextBox id="txtName" runat="server" /></p>
	<p>Description <asp:TextBox id="txtDescription" TextMode="MultiLine" runat="server" /></p>
	<p>Start date <ew:CalendarPopup id="cpStartDate" runat="server" /></p>
	<p>Duration (weeks) <asp:TextBox id="txtDuration" Text="2" runat="server" />
	<asp:RequiredFieldValidator id="vldDurationRequired" ControlToValidate="txtDuration" ErrorMessage="The duration must be a whole number of weeks." Display="Dynamic" runat="server" />
	<asp:CompareValidator id="vldDuration" ControlToValidate="txtDuration" Operator="DataTypeCheck" Type="Integer" ErrorMessage="The duration must be a whole number of weeks." Display="Dynamic" runat="server" /></p>
	<p>Velocity <asp:TextBox id="txtVelocity" Text="0" runat="server" />
	<asp:RequiredFieldValidator id="vldVelocityRequired" ControlToValidate="txtVelocity" ErrorMessage="The velocity must be a number." Display="Dynamic" runat="server" />
	<asp:CompareValidator id="vldVelocity" ControlToValidate="txtVelocity" Operator="DataTypeCheck" Type="Double" ErrorMessage="The velocity must be a number." Display="Dynamic" runat="server" /></p>
</asp:Panel>
<asp:Button id="btnAdd" Text="Save" runat="server" />
