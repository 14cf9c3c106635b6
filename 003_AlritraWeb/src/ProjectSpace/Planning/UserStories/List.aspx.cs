/*
 * Lists the project's user stories for one iteration or, when none is selected, the unassigned
 * back log. Each row shows business value and status, preselects its iteration and user
 * drop-downs, and offers status-toggle and delete commands. btnUpdate saves every row's iteration
 * and user choices in one go. Every change saves through the shared context and then redirects to
 * the list URL for the selected iteration, so the page is rebuilt from a fresh request.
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
	///		Summary description for List.
	/// </summary>
	public class List : BaseControl{
		protected System.Web.UI.WebControls.DataGrid dgUserStories;
		protected System.Web.UI.WebControls.DropDownList ddFilterByIteration;
		protected Alritra.Planning.Iteration iteration;
		protected System.Web.UI.WebControls.Button btnUpdate;
		protected System.Web.UI.WebControls.Panel pnlList;
		protected System.Web.UI.WebControls.Panel pnlNotFound;

		/// <summary>
		/// The filter list is bound only on first load so that a posted selection is not replaced;
		/// the grid is rebound on every request.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e) {
			InitMainParameters(false);
			if(!Page.IsPostBack)
				CreateDropDown(ddFilterByIteration, projectPlan.GetIterations(), "IterationId", "Name", new ListItem("- Back Log -", "0"));
			int iterationId = DefineIterationId();
			if(iterationId != 0) {
				iteration = Alritra.Planning.Iteration.FindById(context, iterationId);				
				if(!Page.IsPostBack)
					ddFilterByIteration.SelectedValue = iterationId.ToString();
			}
			UserStoryList dataSource = GetListData(iteration);
			HandleListVisibility(pnlList, pnlNotFound, dataSource.Count);
			ShowList(dgUserStories, dataSource);
		}
		/// <summary>
		/// Try to get from the QueryString, then from dropdown list
		/// </summary>
		/// <returns></returns>
		private int DefineIterationId(){
			// With item=5 the result is 5. With no item and the filter on 0 (Back Log) the result
			// is 0, which leaves iteration null in Page_Load.
			string qsValue = Request.QueryString["item"];
			if(qsValue != "" && qsValue != null)
				return Convert.ToInt32(qsValue);
			else if(ddFilterByIteration.SelectedValue != "0")
				return Convert.ToInt32(ddFilterByIteration.SelectedValue);
			else
				return 0;
		}
		protected UserStoryList GetListData(Alritra.Planning.Iteration it){
			if(it != null)
				return it.GetUserStories();
			else
				return projectPlan.GetUnassignedUserStories();
		}
		/// <summary>
		/// Builds a list for the row drop-downs. With isFirstEmpty, a placeholder iteration with id
		/// 0 and a prompt name is created in the context and put first. The context is cleared once
		/// the list is complete.
		/// </summary>
		public IterationList GetIterationsList(bool isFirstEmpty){
			IterationList iterationsList = new IterationList();
			if(isFirstEmpty){
				Alritra.Planning.Iteration iteration = Alritra.Planning.Iteration.Create(context);
				iteration.IterationId = 0;
				iteration.Name = "- Iteration? -";
				iterationsList.Add(iteration);
			}
			foreach(Alritra.Planning.Iteration iteration in projectPlan.GetIterations()){
				iterationsList.Add(iteration);
			}
			context.Clear();
			return iterationsList;
		}
		/// <summary>
		/// Same pattern as GetIterationsList, but for the project's team members, with a user
		/// placeholder of id 0.
		/// </summary>
		public UserList GetUsersList(bool isFirstEmpty){
			UserList usersList = new UserList();
			if(isFirstEmpty){
				User user = User.Create(context);
				user.UserId = 0;
				user.Name = "- User? -";
				usersList.Add(user);
			}
			foreach(User user in project.GetTeamMembers()){
				usersList.Add(user);
			}
			context.Clear();
			return usersList;
		}

		private string GetBusinessValue(int valueId){
			BusinessValue value = new Alritra.Planning.BusinessValueFactory(context).FindObject(valueId);
			return value.Value;
		}
		/// <summary>
		/// Any status other than NotDone is shown as Done with an icon.
		/// </summary>
		private string GetStatusString(Alritra.Planning.UserStory us){
			if(us.Status == UserStoryStatus.NotDone)
				return "- Open";
			else
				return "<img src='" + Application["appPath"] + "/i/done.gif'> Done";
		}

		private string GetSelectedIterationId(){
			if(iteration != null)
				return iteration.IterationId.ToString();
			else
				return "0";
		}

		/// <summary>
		/// GetSelectedIterationId gives 0 when the back log is shown, as in
		/// Iterations/0/UserStories/List.aspx.
		/// </summary>
		private void Redirect(){
			string pageUrl = Application["appPath"] + "/Project/" + project.ProjectId.ToString() + "/Planning/Iterations/" + GetSelectedIterationId() + "/UserStories/List.aspx";
			Response.Redirect(pageUrl, true);
		}

		#region Web Form Designer generated code
		protected override void InitializeComponent(){
			this.Load += new System.EventHandler(this.Page_Load);
			this.dgUserStories.ItemCreated += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgUserStories_ItemCreated);
			this.ddFilterByIteration.SelectedIndexChanged += new System.EventHandler(this.ddFilterByIteration_SelectedIndexChanged);
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			this.dgUserStories.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgUserStories_ItemCommand);
		}
		#endregion

		/// <summary>
		/// Reads each row's posted iteration and user choices and applies them to the story found
		/// by the row's data key. All rows are saved with a single SaveChanges before the redirect.
		/// </summary>
		private void btnUpdate_Click(object sender, System.EventArgs e){
			foreach(DataGridItem item in dgUserStories.Items){
				DropDownList ddIterations = (DropDownList)item.FindControl("ddIterations");
				int iterationId = Convert.ToInt32(ddIterations.SelectedValue);
				Alritra.Planning.UserStory us = Alritra.Planning.UserStory.LoadByStringId(context, dgUserStories.DataKeys[item.ItemIndex]);
				us.AssignOnIteration(iterationId);

				DropDownList ddUsers = (DropDownList)item.FindControl("ddUsers");
				int userId = Convert.ToInt32(ddUsers.SelectedValue);
				us.Assign(userId);
			}
			context.SaveChanges();
			Redirect();
		}

		public void ddFilterByIteration_SelectedIndexChanged(object sender, System.EventArgs e){
			int iterationId = Convert.ToInt32(ddFilterByIteration.SelectedValue);
			if(iterationId != 0)
				iteration = new Alritra.Planning.IterationFactory(context).FindObject(iterationId);
			else
				iteration = null;
			Redirect();
		}

		/// <summary>
		/// ChangeStatus toggles the story and Delete removes it; any other command name still saves
		/// and redirects.
		/// </summary>
		private void dgUserStories_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e){
			DataGrid dg = (DataGrid)source;
			Alritra.Planning.UserStory us = Alritra.Planning.UserStory.LoadByStringId(context, dg.DataKeys[e.Item.ItemIndex]);
			if(e.CommandName == "ChangeStatus")
				us.ChangeStatus();
			else if(e.CommandName == "Delete")
				us.Delete();
			
			context.SaveChanges();
			Redirect();
		}

		/// <summary>
		/// Rows rebuilt from view state on postback come before Page_Load, hence the on-demand
		/// context. lbChangeStatus reads Done for an open story and Re-Open otherwise.
		/// </summary>
		public void dgUserStories_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e){
			DataGrid dg = (DataGrid)sender;
			switch(e.Item.ItemType){
				case ListItemType.Item: case ListItemType.AlternatingItem:
					if(context == null)
						context = new ObjectContext(DataStore.Get());
					Alritra.Planning.UserStory us = Alritra.Planning.UserStory.LoadByStringId(context, dg.DataKeys[e.Item.ItemIndex]);
					SetSelectedIndex(e, "ddIterations", us.IterationId.ToString());							
					SetSelectedIndex(e, "ddUsers", us.UserId.ToString());
					SetLabelText(e, "lblBusinessValue", GetBusinessValue(us.BusinessValueId));
					SetLabelText(e, "lblStatus", GetStatusString(us));
					LinkButton lbChangeStatus = (LinkButton)e.Item.FindControl("lbChangeStatus");
					lbChangeStatus.Text = (us.Status == UserStoryStatus.NotDone) ? "Done" : "Re-Open";
					break;
			}
		}

		/// <summary>
		/// A row without the named drop-down is skipped.
		/// </summary>
		private void SetSelectedIndex(DataGridItemEventArgs e, string dropDownId, string val){
			DropDownList dd = (DropDownList)e.Item.FindControl(dropDownId);
			if(dd != null)
				dd.SelectedValue = val;
		}
	}
}
