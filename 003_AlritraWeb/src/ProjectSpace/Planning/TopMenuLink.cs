using System.Web.UI.WebControls;

namespace Alritra.Web.ProjectSpace.Planning
{
	/// <summary>
	/// Top-menu links to the planning list pages for user stories, releases and iterations.
	/// </summary>
	public class TopMenuLink : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.HyperLink lnkUserStories;
		protected System.Web.UI.WebControls.HyperLink lnkIterations;
		protected System.Web.UI.WebControls.HyperLink lnkReleases;

		private void Page_Load(object sender, System.EventArgs e)
		{
			BuildUrl(lnkUserStories, "UserStories");		
			BuildUrl(lnkReleases, "Releases");		
			BuildUrl(lnkIterations, "Iterations");		
		}

		/// <summary>
		/// areaItemId is inserted as text without conversion, for example
		/// appPath/Project/7/Planning/Releases/List.aspx. A missing value leaves that segment
		/// empty.
		/// </summary>
		private void BuildUrl(HyperLink link, string section)
		{
			link.NavigateUrl = 
				Application["appPath"] + "/" +
				"Project" + "/" +
				Request.QueryString["areaItemId"] + "/" +
				"Planning" + "/" + 
				section + "/" +
				"List.aspx";
		}

		#region Web Form Designer generated code
		override protected void OnInit(System.EventArgs e)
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
