/*
 * Edits a release or creates one for the current project, in a window closed after saving. With no
 * item in the query string, the form is for a new release and the iteration-generation panel is
 * shown. When the generate box is checked, the duration entered is passed to GenerateIterations
 * after the release itself has been saved.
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
using Alritra.Planning;

namespace Alritra.Web.ProjectSpace.Planning.Releases{
	/// <summary>
	///		Summary description for Edit.
	/// </summary>
	public class Edit : BaseControl{
		private Alritra.Planning.Release release;		
		protected System.Web.UI.WebControls.CheckBox chkGenerate;
		protected System.Web.UI.WebControls.Label lblGenerate;
		protected System.Web.UI.Control form;		
		protected System.Web.UI.WebControls.TextBox txtDuration;
		protected System.Web.UI.WebControls.Panel mainPanel;
		protected System.Web.UI.WebControls.Button btnAdd;
		protected System.Web.UI.WebControls.Panel pnlIterationGenerate;

		protected void Page_Load(object sender, System.EventArgs e) {
			InitMainParameters(true);
			form =this.FindControl("mainPanel");
			int releaseId = Convert.ToInt32(Request.QueryString["item"]);
			if(releaseId != 0) {
				release = Alritra.Planning.Release.FindById(context, releaseId);
				if(!IsPostBack && release != null)
					AttributesFiller.FillControl(form, release);
			} else {
				pnlIterationGenerate.Visible = true;
			}
		}

		#region Web Form Designer generated code
		protected override void InitializeComponent(){
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		#endregion

		protected void btnAdd_Click(object sender, System.EventArgs e){
			if(release == null){
				release = Alritra.Planning.Release.Create(context, project);
			}
			Page.Validate();
			if(Page.IsValid) {
				AttributesFiller.FillEntityObject(form, release);
				context.SaveChanges();
				if(chkGenerate.Checked){
					// An empty or non-numeric duration makes Convert.ToInt32 throw a
					// FormatException.
					int duration = Convert.ToInt32(txtDuration.Text);
					release.GenerateIterations(duration);
				}
				// This second save stores whatever GenerateIterations added; it runs even when
				// nothing was generated.
				context.SaveChanges();
				string pageUrl = "Project/" + project.ProjectId.ToString() + "/Planning/Releases/List.aspx";
				RegisterReloadScript(pageUrl);
			}
		}
	}
}
