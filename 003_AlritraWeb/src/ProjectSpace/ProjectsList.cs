/*
 * Lists every project in a grid and switches between the list and not-found panels by count. A
 * grid command deletes the project with that row's key, along with the ProjectPlan found under the
 * same id. Both deletions are saved in one SaveChanges call before the page redirects to the
 * project list.
 */
using System;
using Neo.Core;
using Neo.Framework;
using Alritra.Core;
using Alritra.Planning;
using Alritra.Web;

namespace Alritra.Web.ProjectSpace
{
	public class ProjectsList : BaseControl
	{
		protected System.Web.UI.WebControls.DataGrid dgProjects;
		protected System.Web.UI.WebControls.Panel pnlList;
		protected System.Web.UI.WebControls.Panel pnlNotFound;

		private void Page_Load(object sender, System.EventArgs e)
		{
			context = new ObjectContext(DataStore.Get());
			ProjectList list = GetListData();

			HandleListVisibility(pnlList, pnlNotFound, list.Count);

			ShowList(dgProjects, list);
		}

		private ProjectList GetListData()
		{
			return new ProjectFactory(context).FindAllObjects();
		}

		#region Web Form Designer generated code
		protected override void InitializeComponent()
		{    
			dgProjects.ItemCommand +=new System.Web.UI.WebControls.DataGridCommandEventHandler(dgProjects_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		public void dgProjects_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			System.Web.UI.WebControls.DataGrid dgList = (System.Web.UI.WebControls.DataGrid) source;
			int id = Convert.ToInt32(dgList.DataKeys[e.Item.ItemIndex]);
			Project pr = Project.FindById(context, id);
			pr.Delete();
			// The plan is looked up with the project's id itself.
			ProjectPlan pp = ProjectPlan.FindById(context, id);
			pp.Delete();
			context.SaveChanges();

			string url = Application["appPath"] + "/Project/List.aspx";
			// The redirect reloads the list without the deleted row.
			Response.Redirect(url, true);
		}
	}
}
