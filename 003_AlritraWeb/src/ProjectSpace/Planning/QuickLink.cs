namespace Alritra.Web.ProjectSpace.Planning
{
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

	/// <summary>
	/// Planning quick links that open the add wizards for user stories, releases and iterations.
	/// </summary>
	public class QuickLink : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.HyperLink lnkAddUserStory;
		protected System.Web.UI.WebControls.HyperLink lnkAddIteration;
		protected System.Web.UI.WebControls.HyperLink lnkAddRelease;

		private void Page_Load(object sender, System.EventArgs e)
		{
			BuildWizardUrl(lnkAddUserStory, "UserStories");		
			BuildWizardUrl(lnkAddRelease, "Releases");		
			BuildWizardUrl(lnkAddIteration, "Iterations");		
		}

		/// <summary>
		/// Builds, for example, appPath/Project/7/Planning/Iterations/Add.aspx inside a
		/// javascript:OpenWizard call. Because areaItemId goes through Convert.ToInt32, a missing
		/// value gives 0 and a non-numeric one throws FormatException.
		/// </summary>
		private void BuildWizardUrl(HyperLink link, string section)
		{
			string url = 
				Application["appPath"] + "/" +
				"Project" + "/" +
				Convert.ToInt32(Request.QueryString["areaItemId"]).ToString() + "/" +
				"Planning" + "/" + 
				section + "/" +
				"Add.aspx";

			link.NavigateUrl = "javascript:OpenWizard('" + url + "');";
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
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
