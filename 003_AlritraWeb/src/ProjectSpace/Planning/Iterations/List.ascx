<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.Planning.Iterations.List" AutoEventWireup="false" %>
<h2>Iterations</h2>
<p>Release <asp:DropDownList id="ddFilterByRelease" AutoPostBack="true" runat="server" /></p>
<asp:Panel id="pnlList" runat="server">
	<asp:DataGrid id="dgIterations" AutoGenerateColumns="false" DataKeyField="IterationId" runat="server">
		<Columns>
			<asp:TemplateColumn HeaderText="Name">
				<ItemTemplate>
					<a href='<%# Application["appPath"] + "/Project/" + GetProjectId() + "/Planning/Iterations/" + DataBinder.Eval(Container.DataItem, "IterationId") + "/UserStories/List.aspx" %>'><%# HttpUtility.HtmlEncode((string) DataBinder.Eval(Container.DataItem, "Name")) %></a>
				</ItemTemplate>
			</asp:TemplateColumn>
			<asp:TemplateColumn HeaderText="Dates">
				<ItemTemplate>
					<asp:Panel id="pnlDates" runat="server"><asp:Label id="lblStartDate" runat="server" /> - <asp:Label id="lblFinishDate" runat="server" /></asp:Panel>
				</ItemTemplate>
			</asp:TemplateColumn>
			<asp:TemplateColumn HeaderText="Stories done">
				<ItemTemplate>
					<asp:Label id="lblDoneUserStoriesCount" runat="server" />/<asp:Label id="lblTotalUserStoriesCount" runat="server" />
				</ItemTemplate>
			</asp:TemplateColumn>
			<asp:TemplateColumn>
				<ItemTemplate>
					<a href="javascript:OpenWizard('<%# Application["appPath"] + "/Project/" + GetProjectId() + "/Planning/Iterations/" + DataBinder.Eval(Container.DataItem, "IterationId") + "/Edit.aspx" %>')">Edit</a>
				</ItemTemplate>
			</asp:TemplateColumn>
			<asp:TemplateColumn>
				<ItemTemplate><asp:LinkButton id="lbDelete" Text="Delete" CommandName="Delete" runat="server" /></ItemTemplate>
			</asp:TemplateColumn>
		</Columns>
	</asp:DataGrid>
</asp:Panel>
<asp:Panel id="pnlNotFound" runat="server">There are no iterations.</asp:Panel>
