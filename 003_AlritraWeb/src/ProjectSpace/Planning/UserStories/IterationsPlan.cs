/*
 * For each iteration returned by GetClosestIterations(1), builds an IterationEffort header
 * followed by a UserStoriesShortList of that iteration's stories, and adds both straight to this
 * control's Controls. When a list raises Remove, the page redirects to the user stories list,
 * which is then built again from current data.
 */
using System;
using Neo.Framework;
using Neo.Core;
using Alritra.Core;
using Alritra.Planning;
using Alritra.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Alritra.Web.ProjectSpace.Planning.UserStories
{
	public class IterationsPlan : BaseControl
	{
        private void Page_Load(object sender, System.EventArgs e)
        {
			InitMainParameters(false);
			ShowList();
		}

        private void ShowList()
        {
			IterationList itList = projectPlan.GetClosestIterations(1);
			IterationEffort ie;
			foreach(Iteration it in itList)
			{
				ie = new IterationEffort();
				ie.Effort = it.AssignedEffort;
				ie.Velocity = it.Velocity;
				ie.Name = BuildIterationName(it);
				ie.StartDate = it.StartDate;
				ie.IsCurrent = it.IsCurrent;

				// The order of the Add calls keeps each header directly above its own story list.
				Controls.Add(ie);

				UserStoriesShortList usl = new UserStoriesShortList((string)Application["appPath"]);
				usl.DataSource = it.GetUserStories();
				usl.DataBind();
				// The handler only redirects; the list has already unassigned the story and saved
				// before it raises Remove.
				usl.Remove += new EventHandler(Remove_UserStory);
				Controls.Add(usl);
			}
        }

		private void Remove_UserStory(object sender, EventArgs e)
		{
			string url = 
				Application["appPath"] + "/Project/" + project.ProjectId.ToString() + "/Planning/UserStories/List.aspx";
            Response.Redirect(url, true);		
		}

		private static string BuildIterationName(Iteration iteration)
		{
			// Marks the current iteration, so "Iteration 3" becomes "Iteration 3 (Current)".
			if (iteration.IsCurrent)
				return iteration.Name + " (Current)";
			return iteration.Name;
		}

		#region Web Form Designer generated code
		protected override void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
