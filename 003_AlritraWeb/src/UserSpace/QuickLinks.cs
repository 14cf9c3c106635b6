using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Alritra.Web.UserSpace
{
	public class QuickLinks : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.HyperLink lnkAddUser;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Opens the add-user wizard at appPath/User/Add.aspx. No id is included, so the form
			// runs in add mode.
			lnkAddUser.NavigateUrl = "javascript:OpenWizard('" + Application["appPath"] + "/User/" + "Add.aspx')";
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
