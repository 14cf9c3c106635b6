<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.Planning.Releases.Edit" AutoEventWireup="false" %>
<%@ Register TagPrefix="ew" Namespace="eWorld.UI" Assembly="eWorld.UI" %>
<h2>Release</h2>
<asp:Panel id="mainPanel" runat="server">
	<p>Name <asp:TextBox id="txtName" runat="server" /></p>
	<p>Goal <asp:TextBox id="txtGoal" TextMode="MultiLine" runat="server" /></p>
	<p>Start date <ew:CalendarPopup id="cpStartDate" runat="server" /></p>
	<p>Finish date <ew:CalendarPopup id="cpFinishDate" runat="server" /></p>
</asp:Panel>
<asp:Panel id="pnlIterationGenerate" Visible="false" runat="server">
	<p><asp:CheckBox id="chkGenerate" runat="server" /> <asp:Label id="lblGenerate" Text="Generate iterations of" runat="server" />
	<asp:TextBox id="txtDuration" Text="2" Columns="3" runat="server" /> weeks
	<asp:RequiredFieldValidator id="vldDurationRequired" ControlToValidate="txtDuration" ErrorMessage="The duration must be a whole number of weeks." Display="Dynamic" runat="server" />
	<asp:CompareValidator id="vldDuration" ControlToValidate="txtDuration" Operator="DataTypeCheck" Type="Integer" ErrorMessage="The duration must be a whole number of weeks." Display="Dynamic" runat="server" /></p>
</asp:Panel>
<asp:Button id="btnAdd" Text="Save" runat="server" />
