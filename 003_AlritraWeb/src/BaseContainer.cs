/*
 * Loads practice-specific user controls into a panel: InitPannel asks a PracticeFactory for each
 * practice name, GetControl picks that practice's control path for the requested slot, and
 * LoadControl adds the control only when its file exists on disk. ProjectBaseContainer adds
 * InitMainParameters, which fills the shared context, project and projectPlan fields; subclasses
 * must call it before reading those fields.
 */
using System;
using Neo.Core;
using Neo.Framework;
using Alritra.Core;
using Alritra.Core.Model;
using Alritra.Planning;

namespace Alritra.Web
{
	public class BaseContainer : System.Web.UI.UserControl
	{
	    protected ObjectContext context;

		private void LoadControl(System.Web.UI.Control phControl, string controlPath)
		{
			// MapPath turns the virtual path into a physical one, so a practice that names a
			// missing control file is skipped instead of reaching Page.LoadControl.
			string path = this.Page.MapPath(controlPath);
			if (System.IO.File.Exists(path))
			{
				System.Web.UI.Control view = this.Page.LoadControl(controlPath);
				// Add views to Control Collection of Placeholder.  
				// Since we are working on ASP.NET Pages we do not have
				// to explicitly call OnLoad event for user controls because they get autoloaded
				phControl.Controls.Add(view);
			}
		}

		protected void InitPannel(string type, System.Web.UI.Control panel, string[] practices)
		{
			Alritra.Core.PracticeFactory pf = new Alritra.Core.PracticeFactory();
			foreach (string practice in practices)
			{
				Alritra.Core.IPractice p = pf.CreatePractice(practice);
				string controlPath = GetControl(p, type);
				// An empty path means the practice has nothing for this slot, or the slot name is
				// one GetControl does not know.
				if (controlPath != "")
					LoadControl(panel, controlPath);
			}
		}
	
		private string GetControl(IPractice practice, string controlType)
		{
			if (controlType == "TopMenuLink")
				return practice.GetTopMenuLink();

			if (controlType == "QuickLink")
				return practice.GetQuickLink();

			if (controlType == "Graph")
				return practice.GetGraph();

			if (controlType == "Stats")
				return practice.GetStats();

			if (controlType == "Yesterday")
				return practice.GetYesterday();

			// Unknown slot names fall through to an empty string, which InitPannel treats as
			// nothing to load.
			return "";
		}
	}

	public class ProjectBaseContainer : BaseContainer
	{
		protected Project project;
		protected ProjectPlan projectPlan;

		protected void InitMainParameters()
		{
			context = new ObjectContext(DataStore.Get());
			// Convert.ToInt32 turns a missing areaItemId (null) into 0; the id only matters when
			// the session holds no project.
			int id = Convert.ToInt32(Request.QueryString["areaItemId"]);
			// A project in the session wins over the query id; with neither, the method throws
			// before projectPlan is looked up.
			if (Session["project"] != null)
				project = (Project) Session["project"];
			else 
				if (id != 0)
					project = Project.FindById(context, id);
				else	
					throw new Exception("Project is empty. Please, choose correct project");
			
			projectPlan = new ProjectPlanFactory(context).FindObject(project.ProjectId);
			
		}
	}
}
