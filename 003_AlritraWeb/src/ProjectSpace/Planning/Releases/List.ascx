<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.Planning.Releases.List" AutoEventWireup="false" %>
<h2>Releases</h2>
<asp:Panel id="pnlList" runat="server">
	<asp:DataGrid id="dgReleases" AutoGenerateColumns="false" DataKeyField="ReleaseId" runat="server">
		<Columns>
			<asp:TemplateColumn HeaderText="Name">
				<ItemTemplate>
					<a href='<%# Application["appPath"] + "/Project/" + GetProjectId() + "/Planning/Releases/" + DataBinder.Eval(Container.DataItem, "ReleaseId") + "/Iterations/List.aspx" %>'><%# DataBinder.Eval(Container.DataItem, "Name") %></a>
				</ItemTemplate>
			</asp:TemplateColumn>
			<asp:BoundColumn DataField="StartDate" HeaderText="Start" DataFormatString="{0:dd-MMM-yyyy}" />
			<asp:BoundColumn DataField="FinishDate" HeaderText="Finish" DataFormatString="{0:dd-MMM-yyyy}" />
			<asp:TemplateColumn HeaderText="Stories done">
				<ItemTemplate>
					<asp:Label id="lblDoneUserStoriesCount" runat="server" />/<asp:Label id="lblTotalUserStoriesCount" runat="server" />
				</ItemTemplate>
			</asp:TemplateColumn>
			<asp:TemplateColumn HeaderText="Iterations">
				<ItemTemplate>
					<asp:Label id="lblIterationsCount" runat="server" />
				</ItemTemplate>
			</asp:TemplateColumn>
			<asp:TemplateColumn>
				<ItemTemplate>
					<a href="javascript:OpenWizard('<%# Application["appPath"] + "/Project/" + GetProjectId() + "/Planning/Releases/" + DataBinder.Eval(Container.DataItem, "ReleaseId") + "/Edit.aspx" %>')">Edit</a>
				</ItemTemplate>
			</asp:TemplateColumn>
			<asp:TemplateColumn>
				<ItemTemplate><asp:LinkButton id="lbDelete" Text="Delete" CommandName="Delete" runat="server" /></ItemTemplate>
			</asp:TemplateColumn>
		</Columns>
	</asp:DataGrid>
</asp:Panel>
<asp:Panel id="pnlNotFound" runat="server">There are no releases.</asp:Panel>
