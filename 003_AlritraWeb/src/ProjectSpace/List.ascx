<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.ProjectsList" AutoEventWireup="false" %>
<h2>Projects</h2>
<asp:Panel id="pnlList" runat="server">
	<asp:DataGrid id="dgProjects" AutoGenerateColumns="false" DataKeyField="ProjectId" runat="server">
		<Columns>
			<asp:TemplateColumn HeaderText="Name">
				<ItemTemplate>
					<a href='<%# Application["appPath"] + "/Project/" + DataBinder.Eval(Container.DataItem, "ProjectId") + "/General/Dashboard/Dashboard.aspx" %>'><%# DataBinder.Eval(Container.DataItem, "Name") %></a>
				</ItemTemplate>
			</asp:TemplateColumn>
			<asp:BoundColumn DataField="Description" HeaderText="Description" />
			<asp:BoundColumn DataField="StartDate" HeaderText="Start" DataFormatString="{0:dd-MMM-yyyy}" />
			<asp:BoundColumn DataField="EndDate" HeaderText="End" DataFormatString="{0:dd-MMM-yyyy}" />
			<asp:TemplateColumn>
				<ItemTemplate>
					<a href="javascript:OpenWizard('<%# Application["appPath"] + "/Project/" + DataBinder.Eval(Container.DataItem, "ProjectId") + "/Edit.aspx" %>')">Edit</a>
				</ItemTemplate>
			</asp:TemplateColumn>
			<asp:ButtonColumn Text="Delete" CommandName="Delete" />
		</Columns>
	</asp:DataGrid>
</asp:Panel>
<asp:Panel id="pnlNotFound" runat="server">There are no projects.</asp:Panel>
