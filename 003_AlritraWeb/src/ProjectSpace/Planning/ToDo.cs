/*
 * Lists the project plan's open user stories for the current user in a grid, with a Done? button
 * on each row. Clicking the button changes that story's status through ITask.ChangeStatus, saves,
 * and redirects to the project dashboard. The list and not-found panels are switched from the list
 * count.
 */
using System;
using Neo.Core;
using Neo.Framework;
using Alritra.Core;
using Alritra.Planning;

namespace Alritra.Web.ProjectSpace.Planning
{
	public class ToDo : BaseControl
	{
		protected System.Web.UI.WebControls.DataGrid dgToDoList;
		protected System.Web.UI.WebControls.Panel pnlList;
		protected System.Web.UI.WebControls.Panel pnlNotFound;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// An empty form action makes postbacks go to the current URL.
			this.Page.RegisterStartupScript("PostBackFix", "<script>document.forms[0].action='';</script>");
			InitMainParameters(false);

			UserStoryList usList = projectPlan.GetOpenUserStories(user);
			HandleListVisibility(pnlList, pnlNotFound, usList.Count);
			dgToDoList.DataSource = usList;

			// The button column is added before DataBind so that every bound row renders it.
			System.Web.UI.WebControls.ButtonColumn col = new System.Web.UI.WebControls.ButtonColumn();
			col.Text = "Done?";
			dgToDoList.Columns.Add(col);

			dgToDoList.DataBind();
		}

		#region Web Form Designer generated code
		protected override void InitializeComponent()
		{
			this.dgToDoList.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgToDoList_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void dgToDoList_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			System.Web.UI.WebControls.DataGrid dgList = (System.Web.UI.WebControls.DataGrid) source;

			// The row's ItemIndex selects its data key, which is passed as a string to
			// LoadByStringId.
			ITask us = UserStory.LoadByStringId(context, dgList.DataKeys[e.Item.ItemIndex]);
			us.ChangeStatus();
			context.SaveChanges();

			string url = 
				Application["appPath"] + "/Project/" + project.ProjectId.ToString() + "/General/Dashboard/Dashboard.aspx";
			// Passing true ends the response right after the redirect.
			Response.Redirect(url, true);
		}
	}
}
