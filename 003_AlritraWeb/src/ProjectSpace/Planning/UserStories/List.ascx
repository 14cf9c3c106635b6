<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.Planning.UserStories.List" AutoEventWireup="false" %>
<h2>User stories</h2>
<p>Iteration <asp:DropDownList id="ddFilterByIteration" AutoPostBack="true" runat="server" /></p>
<asp:Panel id="pnlList" runat="server">
	<asp:DataGrid id="dgUserStories" AutoGenerateColumns="false" DataKeyField="UserStoryId" runat="server">
		<Columns>
			<asp:TemplateColumn HeaderText="Name">
				<ItemTemplate>
					<a href="javascript:OpenWizard('<%# Application["appPath"] + "/Project/" + GetProjectId() + "/Planning/UserStories/" + DataBinder.Eval(Container.DataItem, "UserStoryId") + "/Edit.aspx" %>')"><%# DataBinder.Eval(Container.DataItem, "Name") %></a>
				</ItemTemplate>
			</asp:TemplateColumn>
			<asp:BoundColumn DataField="Effort" HeaderText="Effort" />
			<asp:TemplateColumn HeaderText="Business value">
				<ItemTemplate><asp:Label id="lblBusinessValue" runat="server" /></ItemTemplate>
			</asp:TemplateColumn>
			<asp:TemplateColumn HeaderText="Status">
				<ItemTemplate>
					<asp:Label id="lblStatus" runat="server" />
					<asp:LinkButton id="lbChangeStatus" CommandName="ChangeStatus" runat="server" />
				</ItemTemplate>
			</asp:TemplateColumn>
			<asp:TemplateColumn HeaderText="Iteration">
				<ItemTemplate>
					<asp:DropDownList id="ddIterations" DataSource='<%# GetIterationsList(true) %>' DataValueField="IterationId" DataTextField="Name" runat="server" />
				</ItemTemplate>
			</asp:TemplateColumn>
			<asp:TemplateColumn HeaderText="Owner">
				<ItemTemplate>
					<asp:DropDownList id="ddUsers" DataSource='<%# GetUsersList(true) %>' DataValueField="UserId" DataTextField="FullName" runat="server" />
				</ItemTemplate>
			</asp:TemplateColumn>
			<asp:TemplateColumn>
				<ItemTemplate><asp:LinkButton id="lbDelete" Text="Delete" CommandName="Delete" runat="server" /></ItemTemplate>
			</asp:TemplateColumn>
		</Columns>
	</asp:DataGrid>
	<asp:Button id="btnUpdate" Text="Update" runat="server" />
</asp:Panel>
<asp:Panel id="pnlNotFound" runat="server">There are no user stories.</asp:Panel>
