/*
 * Shows the exception that a failing page stored in Session["Error"] before redirecting here; the
 * message is always shown, while source, type and stack trace appear only in debug mode.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Alritra.Core;

namespace Alritra.Web {
	public class error : System.Web.UI.Page {
		protected Label lblSource;
		protected Label lblTrace;
		protected Label lblError;
		protected Panel pnlDebugInfo;

		private void Page_Load(object sender, System.EventArgs e) {
			Exception error = (Exception) Session["Error"];
			// Without a stored exception the page renders its default content.
			if (error == null)
				return;
			
			lblError.Text = error.Message;

			if (Configuration.DebugMode) {
				pnlDebugInfo.Visible = true;
				lblSource.Text = error.Source + " : " + error.GetType().ToString();
				lblTrace.Text = error.StackTrace;
			}
			else {
				pnlDebugInfo.Visible = false;
			}
		}

		protected override void OnInit(EventArgs e) {
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent() {
			this.Load += new System.EventHandler(this.Page_Load);
		}
	}
}
