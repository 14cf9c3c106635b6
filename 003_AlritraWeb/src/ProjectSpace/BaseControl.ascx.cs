/*
 * Shared base for the project-space controls: it loads the project, its plan and the session user
 * into protected fields. It also offers small helpers for binding grids and drop-downs, toggling
 * list and empty panels, filling row labels, and closing a window while reloading its opener.
 * Derived pages call InitMainParameters first in Page_Load, then use context, project and
 * projectPlan. They wire their own events by overriding InitializeComponent, which OnInit calls
 * before base.OnInit.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Neo.Core;
using Alritra.Core;
using Alritra.Planning;

namespace Alritra.Web.ProjectSpace{
	/// <summary>
	/// Summary description for BaseControl.
	/// </summary>
	public class BaseControl : System.Web.UI.UserControl{
		protected Alritra.Core.Project project;
		protected ObjectContext context;
		protected ProjectPlan projectPlan;
		protected Alritra.Core.User user;

		protected enum AddActionType {
			AddExit,
			AddOneMore
		}
		
		protected void ShowList(DataGrid dg, object dataSource){
			dg.DataSource = dataSource;
			dg.DataBind();
		}

		/// <summary>
		/// With isNewObjectPossible true, project and plan come only from a nonzero areaItemId.
		/// Otherwise a project held in Session wins, and the plan is still looked up by areaItemId
		/// even when it is 0. A missing areaItemId converts to 0; with areaItemId=7 both load
		/// project 7. A null session user throws, with a login link in the message.
		/// </summary>
		protected void InitMainParameters(bool isNewObjectPossible){
			context = new ObjectContext(DataStore.Get());
			int projectId = Convert.ToInt32(Request.QueryString["areaItemId"]);
			if(isNewObjectPossible){
				if(projectId != 0){
					project = Alritra.Core.Project.FindById(context, projectId);
					projectPlan = ProjectPlan.FindById(context, projectId);
				}
			} else {
				if(Session["project"] != null){
					project = (Alritra.Core.Project)Session["project"];
				} else if (projectId != 0){
					project = Alritra.Core.Project.FindById(context, projectId);
				}
				projectPlan = ProjectPlan.FindById(context, projectId);
			}
			user = (Alritra.Core.User)Session["user"];
			if(user == null){
				string pageUrl = Application["appPath"] + "/default.aspx";
				throw new Exception("Session has been expired. Please, <a href='" + pageUrl + "'><b>Login</b></a> again.");
			}			
		}

		/// <summary>
		/// Exactly one of the two panels ends up visible: the not-found panel for 0 items, the list
		/// otherwise.
		/// </summary>
		protected void HandleListVisibility(Panel pnlList, Panel pnlNotFound, int itemsCount){
			if(itemsCount == 0){
				pnlList.Visible	= false;
				pnlNotFound.Visible = true;
			} else {
				pnlList.Visible	= true;
				pnlNotFound.Visible = false;
			}
		}

		protected void CreateDropDown(DropDownList ddList, object dataSource, string valueField, string textField, ListItem item){			
			ddList.DataSource = dataSource;
			ddList.DataTextField = textField;
			ddList.DataValueField = valueField;
			ddList.DataBind();
			if(item != null)
				ddList.Items.Insert(0, item);
		}

		protected void SetLabelText(DataGridItemEventArgs e, string labelId, object text){
			Label lbl = (Label)e.Item.FindControl(labelId);
			lbl.Text = text.ToString();
		}

		public string GetProjectId(){
			return project.ProjectId.ToString();
		}

		protected override void OnInit(EventArgs e){
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		protected virtual void InitializeComponent(){
		}

		/// <summary>
		/// The script sends the opener window to appPath/url and closes this one, so it needs a
		/// page opened from another window.
		/// </summary>
		protected void RegisterReloadScript(string url){
			Page.RegisterStartupScript("CloseWizard", "<script language=javascript>window.opener.location='" + Application["appPath"] + "/" + url + "';window.close()</script>");
		}
	}
}
