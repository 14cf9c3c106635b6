/*
 * User add/edit form in a popup wizard. A nonzero areaItemId selects an existing user, whose
 * attributes are copied into the mainPanel controls on first load. Without one, a new user is
 * created when the form is saved. After a valid save, a startup script points the opener window at
 * User/List.aspx and closes the popup.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Neo.Core;
using System.Web.UI;
using Alritra.Core;
using Alritra.Web;

namespace Alritra.Web.UserSpace
{
	public class Edit : System.Web.UI.UserControl
	{
		protected System.Web.UI.Control form;
		protected System.Web.UI.WebControls.Button btnAdd;
		protected Neo.Core.ObjectContext context;
		protected User user;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			context = new ObjectContext(DataStore.Get());

			// A missing areaItemId converts to 0, which means add mode.
			int id = Convert.ToInt32(Request.QueryString["areaItemId"]);
			if (id != 0)
				user = User.FindById(context, id);

			form = FindControl("mainPanel");
			if (!IsPostBack && user != null)
				AttributesFiller.FillControl(form, user);
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			Page.Validate();
			if (Page.IsValid)
			{	
				// The user is created only after validation passes, so an invalid submit adds
				// nothing to the context.
				if (user == null)
					user = User.Create(context);

				AttributesFiller.FillEntityObject(form, user);
				context.SaveChanges();

				RegisterReloadScript("User/List.aspx");
			}
		}

		protected void RegisterReloadScript(string url)
		{
			// Because of the CloseWizard key, registering this script twice in one request emits
			// it only once.
			Page.RegisterStartupScript("CloseWizard", "<script language=javascript>window.opener.location='" + Application["appPath"] + "/" + url + "';window.close()</script>");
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
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
