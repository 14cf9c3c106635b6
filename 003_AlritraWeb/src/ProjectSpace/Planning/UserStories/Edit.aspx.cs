/*
 * Creates or edits a user story for the current project. Page_Load loads the story named by item,
 * binds the iteration, business value and risk lists on every request, and fills the form from the
 * story only on first display. Both buttons go through AddUserStory, and they differ only in where
 * the user is sent after saving.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Neo.Core;
using Alritra.Core;
using Alritra.Planning;

namespace Alritra.Web.ProjectSpace.Planning.UserStories{
	/// <summary>
	///		Summary description for Edit.
	/// </summary>
	public class Edit : BaseControl{
		protected Alritra.Planning.UserStory userStory;	
		protected System.Web.UI.WebControls.DropDownList ddBusinessValueId;
		protected System.Web.UI.WebControls.DropDownList ddIterationId;
		protected System.Web.UI.WebControls.DropDownList ddRiskId;
		protected System.Web.UI.Control form;
		protected System.Web.UI.WebControls.Button btnAdd;
		protected System.Web.UI.WebControls.Button btnAddNext;

		protected void Page_Load(object sender, System.EventArgs e) {
			InitMainParameters(true);
			form =this.FindControl("mainPanel");
			int userStoryId = Convert.ToInt32(Request.QueryString["item"]);
			if(userStoryId != 0) {
				userStory = Alritra.Planning.UserStory.FindById(context, userStoryId);
			}			
			IterationList iterations = projectPlan.GetIterations();
			// The Back Log item has an empty value and stands for a story with no iteration.
			ListItem item = new ListItem("Back Log", "");
			CreateDropDown(ddIterationId, iterations, "IterationId", "Name", item);
			BusinessValueList businessValues = new Alritra.Planning.BusinessValueFactory(context).FindAllObjects();
			CreateDropDown(ddBusinessValueId, businessValues, "BusinessValueId", "Value", null);
			RiskList risks = new Alritra.Planning.RiskFactory(context).FindAllObjects();
			CreateDropDown(ddRiskId, risks, "RiskId", "Value", null);
			if(!IsPostBack && userStory != null){
				AttributesFiller.FillControl(form, userStory);
			}
		}

		#region Web Form Designer generated code
		
		protected override void InitializeComponent(){    
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.btnAddNext.Click += new System.EventHandler(this.btnAddNext_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		protected void btnAdd_Click(object sender, System.EventArgs e){
			AddUserStory(AddActionType.AddExit);
		}

		protected void btnAddNext_Click(object sender, System.EventArgs e){
			AddUserStory(AddActionType.AddOneMore);
		}

		/// <summary>
		/// Creates a new story before validating, then saves it only when the page is valid.
		/// AddExit reloads the opener on the story list and closes this window. AddOneMore
		/// redirects this window to Add.aspx for the next story; Response.Redirect without a second
		/// argument ends the response.
		/// </summary>
		private void AddUserStory(AddActionType actionType){
			if(userStory == null){
				userStory = Alritra.Planning.UserStory.Create(context, project);
			}
			Page.Validate();
			if(Page.IsValid) {
				AttributesFiller.FillEntityObject(form, userStory);
				context.SaveChanges();
				string pageUrl = "Project/" + project.ProjectId.ToString() + "/Planning/UserStories/";
				if(actionType == AddActionType.AddExit){
					pageUrl += "List.aspx";
					RegisterReloadScript(pageUrl);
				} else if(actionType ==  AddActionType.AddOneMore) {					
					pageUrl += "Add.aspx";
					Response.Redirect(Application["appPath"] + "/" + pageUrl);
				}
			}
		}
	}
}
