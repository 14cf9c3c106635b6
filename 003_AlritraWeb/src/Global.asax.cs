/*
 * Handles application-wide setup and per-request authentication: on start it records the
 * application path, and on each request it rebuilds the user principal from the forms
 * authentication cookie.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Security.Principal;

namespace Alritra.Web {
	public class Global : System.Web.HttpApplication {
        private System.ComponentModel.IContainer components = null;

		public Global() {
			InitializeComponent();
		}

		protected void Application_Start(Object sender, EventArgs e) {
            // A root application stores an empty string so pages can append "/error.aspx" without
            // a double slash; otherwise the virtual directory path is stored.
            if (Context.Request.ApplicationPath == "/") 
                Application["appPath"] = "";
            else
                Application["appPath"] = Context.Request.ApplicationPath;
		}
 
		protected void Session_Start(Object sender, EventArgs e){
		}

		protected void Application_BeginRequest(Object sender, EventArgs e) {
		}

		protected void Application_EndRequest(Object sender, EventArgs e) {
		}

		protected void Application_AuthenticateRequest(Object sender, EventArgs e) {
			string cookieName = FormsAuthentication.FormsCookieName;

			HttpCookie authCookie = Context.Request.Cookies [cookieName];
			
			// A missing cookie, a cookie that fails to decrypt, or a null ticket all leave the
			// request anonymous instead of failing it.
			if (authCookie == null)	return;

			FormsAuthenticationTicket authTicket = null;

			try {
				authTicket = FormsAuthentication.Decrypt (authCookie.Value);
			}
			catch (Exception) {
				return;
			}

			if (authTicket == null)	return;

			// Roles come from the ticket's UserData, separated by '|'; login writes "Developer",
			// which gives a single role.
			string[] roles = authTicket.UserData.Split (new Char[]{'|'});
			FormsIdentity id = new FormsIdentity (authTicket);
			GenericPrincipal principal = new GenericPrincipal (id, roles);

			Context.User = principal;
		}

		protected void Application_Error(Object sender, EventArgs e) {
		}

		protected void Session_End(Object sender, EventArgs e) {
		}

		protected void Application_End(Object sender, EventArgs e) {
			if (HttpContext.Current != null)
				FormsAuthentication.SignOut ();
		}
			
		#region Web Form Designer generated code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container ();
		}
		#endregion
	}
}
