using System;
using Neo.Core;
using Alritra.Core;

namespace Alritra.Web.UserSpace
{
	public class UsersList : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.DataGrid dgUsers;
		private ObjectContext context;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// The context and binding are redone on every load, postbacks included, so
			// dgUsers_ItemCommand looks the user up through this context.
			context = new ObjectContext(DataStore.Get());
			dgUsers.DataSource = User.GetAll(context);
			dgUsers.DataBind();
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
			this.dgUsers.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgUsers_ItemCommand);

		}
		#endregion

		/// <summary>
		/// Deletes the user for the clicked row's key, saves, then redirects to the user list.
		/// Passing true ends the response.
		/// </summary>
		public void dgUsers_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			System.Web.UI.WebControls.DataGrid dgList = (System.Web.UI.WebControls.DataGrid) source;
			int id = Convert.ToInt32(dgList.DataKeys[e.Item.ItemIndex]);
			User user = User.FindById(context, id);
			user.Delete();
			context.SaveChanges();
			string url = Application["appPath"] + "/User/List.aspx";
			Response.Redirect(url, true);
		}
	}
}
