/*
 * Edits an existing iteration or creates one, in a window that is closed once saved. Page_Load
 * loads the iteration named by item, rebinds the release list on each request, and copies the
 * iteration's values into the form only on first display. btnAdd_Click validates, copies the form
 * back into a new or loaded iteration, saves, and reloads the opener on that release's iteration
 * list.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Neo.Core;
using Neo.Framework;
using Alritra.Core;

namespace Alritra.Web.ProjectSpace.Planning.Iterations{
	/// <summary>
	///		Summary description for Edit.
	/// </summary>
	public class Edit : BaseControl{
		private Alritra.Planning.Iteration iteration;
		
		protected System.Web.UI.WebControls.DropDownList ddReleaseId;
		protected System.Web.UI.Control form;
		protected System.Web.UI.WebControls.Button btnAdd;

		protected void Page_Load(object sender, System.EventArgs e) {
			InitMainParameters(true);
			form = this.FindControl("mainPanel");
			int iterationId = Convert.ToInt32(Request.QueryString["item"]);
			if(iterationId != 0) {
				iteration = new Alritra.Planning.IterationFactory(context).FindObject(iterationId);
			}
			CreateDropDown(ddReleaseId,
				projectPlan.GetReleases(),
				"ReleaseId",
				"Name",
				null);
			if(!IsPostBack && iteration != null){
				AttributesFiller.FillControl(form, iteration);
			}
		}
		protected void btnAdd_Click(object sender, System.EventArgs e){
			if(iteration == null){
				// A new iteration is created before validation but is saved only if the page is
				// valid.
				iteration = Alritra.Planning.Iteration.Create(context);
			}
			Page.Validate();
			if(Page.IsValid) {
				AttributesFiller.FillEntityObject(form, iteration);
				context.SaveChanges();
				string pageUrl = "Project/" + project.ProjectId.ToString() + "/Planning/Releases/" + iteration.ReleaseId.ToString() + "/Iterations/List.aspx";
				RegisterReloadScript(pageUrl);
			}
		}

		#region Web Form Designer generated code
		protected override void InitializeComponent(){
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
