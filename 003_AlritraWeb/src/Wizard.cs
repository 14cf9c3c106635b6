/*
 * Hosts a single edit control in its center placeholder for requests whose view name ends in Edit
 * or Add, as routed by UrlHandler. Page_Load screens the path values from the query string, builds
 * the control path and loads it; errors are passed to error.aspx through the session.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.IO;
using Alritra.Core;

namespace Alritra.Web {
	public class Wizard : System.Web.UI.Page {
		
		protected PlaceHolder phCenter;
		
		#region Web Form Designer generated code

		override protected void OnInit(EventArgs e) {
			InitializeComponent();
			base.OnInit(e);
		}
	
		private void InitializeComponent() {    
			this.Load += new System.EventHandler(this.Page_Load);
			this.Error += new EventHandler (this.Page_Error);
		}
		#endregion

        private void Page_Load(object sender, EventArgs e) {
            try {
                string area = Request.QueryString["area"];
                string module = Request.QueryString["module"];
                string section = Request.QueryString["section"];
                string subsection = Request.QueryString["subsection"];

                CheckPathSegment(area);
                CheckPathSegment(module);
                CheckPathSegment(section);
                CheckPathSegment(subsection);

                // With no section, the area-level "~/{area}Space/Edit.ascx" is loaded; otherwise
                // module and section, or subsection when given, pick a path such as
                // "~/ProjectSpace/Tasks/Bugs/Edit.ascx".
                string sectionToLoad = subsection != null ? subsection : section;

                if (section == null) {
                    LoadControl(phCenter, "~/" + area + "Space/Edit.ascx");
                }
                else {
                    LoadControl(phCenter, "~/" + area + "Space/" + module + "/" + sectionToLoad + "/Edit.ascx");
                }
            }
            catch (FileNotFoundException) {
                throw new Exception(Configuration.GetValue("ErrControlNotFound"));
            }        
        }


		private static void CheckPathSegment(string segment) {
			if (segment == null) return;
			if (segment.IndexOf('/') >= 0 || segment.IndexOf('\\') >= 0 || segment.IndexOf(':') >= 0 || segment.IndexOf("..") >= 0)
				throw new FileNotFoundException(segment);
		}


		/// <summary>
		/// There is no existence check here, so a missing control file surfaces as an exception
		/// from Page.LoadControl.
		/// </summary>
		private void LoadControl(Control phControl, string controlPath) {
			Control control = Page.LoadControl(controlPath);
			phControl.Controls.Add(control);
		}


		public void Page_Error(object sender, EventArgs args) {
			this.Session["Error"] = this.Server.GetLastError();
			this.Response.Redirect(this.Application["appPath"] + "/error.aspx");
		}
	}
}
