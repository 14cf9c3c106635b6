<%@ Control Language="C#" Inherits="Alritra.Web.UserSpace.UsersList" AutoEventWireup="false" %>
<h2>Users</h2>
<asp:DataGrid id="dgUsers" AutoGenerateColumns="false" DataKeyField="UserId" runat="server">
	<Columns>
		<asp:TemplateColumn HeaderText="Login">
			<ItemTemplate>
				<a href="javascript:OpenWizard('<%# Application["appPath"] + "/User/" + DataBinder.Eval(Container.DataItem, "UserId") + "/Edit.aspx" %>')"><%# DataBinder.Eval(Container.DataItem, "Login") %></a>
			</ItemTemplate>
		</asp:TemplateColumn>
		<asp:BoundColumn DataField="Name" HeaderText="Name" />
		<asp:BoundColumn DataField="Surname" HeaderText="Surname" />
		<asp:BoundColumn DataField="Email" HeaderText="E-mail" />
		<asp:ButtonColumn Text="Delete" CommandName="Delete" />
	</Columns>
</asp:DataGrid>
