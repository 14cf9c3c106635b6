/*
 * Checks submitted credentials and, on success, stores the user in session, issues a forms
 * authentication cookie and redirects to the project list.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using Neo.Core;
using Alritra.Core;

namespace Alritra.Web {
	public class login : System.Web.UI.Page {
		protected TextBox txtLogin;
		protected Button btnLogin;
		protected Label lblLoginFailed;
		protected TextBox txtPassword;

        ObjectContext context;
        Alritra.Core.User user = null;


        private void Page_Load (object sender, EventArgs e) {
            // Opened on every load; the click handler runs after Load, so the context is ready
            // when credentials are checked.
            context = new ObjectContext (DataStore.Get ());
        }

		private bool IsAuthenticated (string username, string password) {
            return Alritra.Core.User.IsUserExists(context, username, password, out user);
		}
		
		protected override void OnInit(EventArgs e) {
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent() {
			this.btnLogin.Click += new System.EventHandler (this.btnLogin_Click);
			this.Load += new System.EventHandler (this.Page_Load);
		}
		
		private void btnLogin_Click(object sender, System.EventArgs e) {
            if (IsAuthenticated(txtLogin.Text, txtPassword.Text)) {

                Session["user"] = user;

                // The ticket expires 60 minutes after login, is not persistent, and carries
                // "Developer" as its user data, which Global splits into roles.
                FormsAuthenticationTicket ticket = new FormsAuthenticationTicket(1, user.FullName, DateTime.Now,
                    DateTime.Now.AddMinutes(60), false, "Developer");

                string hash = FormsAuthentication.Encrypt(ticket);

                HttpCookie cookie = new HttpCookie(FormsAuthentication.FormsCookieName, hash);

                Response.Cookies.Add(cookie);
                // UrlHandler maps Project/List.aspx to the area list view of page.aspx.
                Response.Redirect(Application["appPath"] + "/Project/List.aspx", true);
            }
            else { 
                lblLoginFailed.Visible = true;
            }
		}
	}
}
