<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.Planning.ToDo" AutoEventWireup="false" %>
<h3>My open stories</h3>
<asp:Panel id="pnlList" runat="server">
	<asp:DataGrid id="dgToDoList" AutoGenerateColumns="false" DataKeyField="UserStoryId" runat="server">
		<Columns>
			<asp:BoundColumn DataField="Name" HeaderText="Name" />
			<asp:BoundColumn DataField="Effort" HeaderText="Effort" />
		</Columns>
	</asp:DataGrid>
</asp:Panel>
<asp:Panel id="pnlNotFound" runat="server">You have no open stories.</asp:Panel>
