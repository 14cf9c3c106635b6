<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.Planning.UserStories.Edit" AutoEventWireup="false" %>
<h2>User story</h2>
<asp:Panel id="mainPanel" runat="server">
	<p>Name <asp:TextBox id="txtName" runat="server" /></p>
	<p>Description <asp:TextBox id="txtDescription" TextMode="MultiLine" runat="server" /></p>
	<p>Effort <asp:TextBox id="txtEffort" Text="1" runat="server" />
	<asp:RequiredFieldValidator id="vldEffortRequired" ControlToValidate="txtEffort" ErrorMessage="The effort must be a number." Display="Dynamic" runat="server" />
	<asp:CompareValidator id="vldEffort" ControlToValidate="txtEffort" Operator="DataTypeCheck" Type="Double" ErrorMessage="The effort must be a number." Display="Dynamic" runat="server" /></p>
	<p>Iteration <asp:DropDownList id="ddIterationId" runat="server" /></p>
	<p>Business value <asp:DropDownList id="ddBusinessValueId" runat="server" /></p>
	<p>Risk <asp:DropDownList id="ddRiskId" runat="server" /></p>
</asp:Panel>
<asp:Button id="btnAdd" Text="Add" runat="server" />
<asp:Button id="btnAddNext" Text="Add next" runat="server" />
