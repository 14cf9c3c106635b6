/*
 * Shows the signed-in user's name and a project picker in the page header, and handles sign-out.
 * On the first request the picker is filled with every project from the store, with a prompt item
 * first. It is preselected from the query string when that points at a listed project. Picking a
 * real project redirects to that project's dashboard, while the log-out link ends the
 * forms-authentication session and returns to the start page.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using Neo.Core;
using Alritra.Core;

namespace Alritra.Web.Controls{
	/// <summary>
	///		Summary description for Header.
	/// </summary>
	public class Header : System.Web.UI.UserControl{
		protected System.Web.UI.WebControls.DropDownList lstProjects;	
		private ObjectContext context;
		protected System.Web.UI.WebControls.Label lblLoggedUser;
		protected System.Web.UI.WebControls.LinkButton lbLogOut;

		private void Page_Load(object sender, System.EventArgs e)
		{			
			context = new ObjectContext(DataStore.Get());
			lblLoggedUser.Text = HttpContext.Current.User.Identity.Name;
			if(!Page.IsPostBack){
				ProjectFactory factory = new ProjectFactory(context);
				lstProjects.DataSource = factory.FindAllObjects();
				lstProjects.DataBind();
				lstProjects.Items.Insert(0,"- Select Project -");
				// The FindByValue check keeps SelectedValue from being set to a value that is not
				// in the list; preselection also needs area to equal Project.
				if(Request.QueryString["areaItemId"] != null && Request.QueryString["area"] == "Project" && lstProjects.Items.FindByValue(Request.QueryString["areaItemId"]) != null)
					lstProjects.SelectedValue = Request.QueryString["areaItemId"];				
			}		
		}

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
		{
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
		private void InitializeComponent()
		{    
			this.lstProjects.SelectedIndexChanged += new System.EventHandler(this.lstProjects_SelectedIndexChanged);
			this.lbLogOut.Click += new System.EventHandler(this.lbLogOut_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		private void lstProjects_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 is the prompt item inserted in Page_Load, so choosing it leaves the user on
			// the current page.
			if(lstProjects.SelectedIndex > 0)
				Response.Redirect(string.Format(Application["appPath"] + "/Project/{0}/General/Dashboard/Dashboard.aspx",lstProjects.SelectedValue),true);
		}
		private void lbLogOut_Click(object sender, System.EventArgs e)
		{
			FormsAuthentication.SignOut();
			Response.Redirect(Application["appPath"] + "/default.aspx",true);
		}

	}
}
