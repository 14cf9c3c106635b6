<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.Edit" AutoEventWireup="false" %>
<%@ Register TagPrefix="ew" Namespace="eWorld.UI" Assembly="eWorld.UI" %>
<h2>Project</h2>
<asp:Panel id="mainPanel" runat="server">
	<p>Name <asp:TextBox id="txtName" runat="server" /></p>
	<p>Description <asp:TextBox id="txtDescription" TextMode="MultiLine" runat="server" /></p>
	<p>Start date <ew:CalendarPopup id="cpStartDate" runat="server" /></p>
	<p>End date <ew:CalendarPopup id="cpEndDate" runat="server" />
	<asp:CustomValidator id="vldEndDateLessThanStart" ControlToValidate="cpEndDate" ErrorMessage="The end date must be after the start date." runat="server" /></p>
</asp:Panel>
<asp:Button id="btnAdd" Text="Save" runat="server" />
