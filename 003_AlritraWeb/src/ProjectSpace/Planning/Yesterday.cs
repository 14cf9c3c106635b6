/*
 * Shows how many of the project plan's user stories were done yesterday, measured by the server's
 * local date.
 */
using System;
using Neo.Core;
using Neo.Framework;
using Alritra.Core;
using Alritra.Planning;

namespace Alritra.Web.ProjectSpace.Planning
{
	public class Yesterday : BaseControl
	{
		protected System.Web.UI.WebControls.Label lblUserStoriesCount;

		private void Page_Load(object sender, System.EventArgs e)
		{
			InitMainParameters(false);

			// Date drops the time of day, so the day passed is midnight at the start of yesterday.
			DateTime yesterday = DateTime.Now.Date.AddDays(-1);
			UserStoryList usList = projectPlan.GetDoneUserStoriesForDay(yesterday);

			lblUserStoriesCount.Text = usList.Count.ToString();
		}

		#region Web Form Designer generated code
		protected override void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
