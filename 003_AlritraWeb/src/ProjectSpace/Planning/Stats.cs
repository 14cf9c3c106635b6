/*
 * Shows the completed/total user story count as text such as 3/7, for the current iteration or the
 * current release, chosen by the StatsFor session value that StatsContainer sets. If that value is
 * neither, or the chosen item is null, the label keeps its markup text.
 */
using System;
using Neo.Framework;
using Neo.Core;
using Alritra.Core;
using Alritra.Planning;
using Alritra.Web;

namespace Alritra.Web.ProjectSpace.Planning
{
	public class Stats : BaseControl
	{
		protected System.Web.UI.WebControls.Label lblStoriesCount;

		private void Page_Load(object sender, System.EventArgs e)
		{
			InitMainParameters(false);
			string statsType = (string)Session["StatsFor"];
			if (statsType == "Iteration" )
			{
				Iteration it = projectPlan.CurrentIteration;
				if (it != null)
				{
					int compUsCount = it.CompletedUserStoriesCount;
					// For an iteration the total is its assigned stories; for a release it is
					// UserStoriesCount.
					int usCount = it.AssignedUserStoriesCount;
					lblStoriesCount.Text = compUsCount.ToString() + "/" + usCount.ToString();
				}
			}
			else if (statsType == "Release")
			{
				Release rel = projectPlan.CurrentRelease;
				if (rel != null)
				{
					int compUsCount = rel.CompletedUserStoriesCount;
					int usCount = rel.UserStoriesCount;
					lblStoriesCount.Text = compUsCount.ToString() + "/" + usCount.ToString();
				}
			}
        }

		#region Web Form Designer generated code
		protected override void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
