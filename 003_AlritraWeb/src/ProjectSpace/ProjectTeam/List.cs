/*
 * Team assignment screen: a DoubleListBox shows all users in its first list and the project's
 * current team in its second. The assign button replaces the whole team with the selected entries.
 */
using System;
using Neo.Framework;
using Neo.Core;
using Alritra.Core;
using Alritra.Core.Model;
using Alritra.Web;

namespace Alritra.Web.ProjectSpace.ProjectTeam
{
	public class List : BaseControl
	{
		protected DoubleListBoxControl.DoubleListBox dlbTeam;
		protected System.Web.UI.WebControls.Button btnAssign;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			InitMainParameters(true);
			if (!Page.IsPostBack)
			{
				dlbTeam.ListBox1DataSource = User.GetAll(context);
				dlbTeam.ListBox2DataSource = project.GetTeamMembers();
				dlbTeam.DataBind();
			}
		}

		protected override void InitializeComponent()
		{
			this.btnAssign.Click += new System.EventHandler(this.btnAssign_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void btnAssign_Click(object sender, System.EventArgs e)
		{
			// resest team
			project.ResetTeam();
			// The reset is saved before any Team rows are created. An empty selection therefore
			// leaves the project with no team.
			context.SaveChanges();
			
			for (int i=0; i < dlbTeam.SelectedItems.Count; i++)
			{
				// Each selected item's value is a user id.
				int userId = Convert.ToInt32(dlbTeam.SelectedItems[i].Value);
				User user = User.FindById(context, userId);
				Team.Create(context, user, project);
			}
			context.SaveChanges();
		}
	}
}
