/*
 * Acts as the shell page that assembles its content from user controls chosen by query-string
 * values, which UrlHandler produces by rewriting friendly URLs. Page_Load checks those values,
 * caches the selected project in session when one is given, then fills the header, menu, left,
 * center and right placeholders from under "~/{area}Space/". Known failures are rethrown as
 * exceptions carrying configured messages, and Page_Error hands the exception to error.aspx
 * through the session.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Data.SqlClient;
using System.IO;
using Neo.Core;
using Alritra.Core;

namespace Alritra.Web {
	public class MainPage : System.Web.UI.Page {
		
		protected PlaceHolder phHeader;
		protected PlaceHolder phTopMenu;
		protected PlaceHolder phLeft;
		protected PlaceHolder phCenter;
		protected Form frmMain;
		protected PlaceHolder phRight;
		
		#region Web Form Designer generated code
		
		override protected void OnInit(EventArgs e) {
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent() {    
			this.Error += new System.EventHandler(this.Page_Error);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

        private void Page_Load(object sender, EventArgs e) {

            ObjectContext context;
            try {
                // An ArgumentNullException while opening the data store is reported with the
                // configured database-server message.
                context = new ObjectContext(DataStore.Get());
            }
            catch (ArgumentNullException) {
                throw new Exception(Configuration.GetValue("ErrDatabaseServer"));
            }

            try {
                string area = Request.QueryString["area"];
                string module = Request.QueryString["module"];
                string section = Request.QueryString["section"];
                string subsection = Request.QueryString["subsection"];
                string view = Request.QueryString["view"];
                // A missing areaItemId converts to 0, while non-numeric text throws
                // FormatException and is reported with the URL-format message.
                int areaItemId = Convert.ToInt32(Request.QueryString["areaItemId"]);

                // Area, module and section are concatenated into control paths below, so each is
                // screened for separators and "..". View is only compared and never used in a
                // path.
                CheckPathSegment(area);
                CheckPathSegment(module);
                CheckPathSegment(section);
                CheckPathSegment(subsection);

                // Only Project areas with a nonzero id load an entity; an unknown id raises
                // ObjectNotFoundException, reported with the id appended.
                if (areaItemId != 0 && area == "Project") {
                    Project project = new ProjectFactory(context).FindObject(areaItemId);
                    Session["project"] = project;
                }

                // A subsection, when present, takes the place of the section in the control path.
                string sectionToLoad = subsection != null ? subsection : section;

                LoadControl(phHeader, "~/Controls/Header.ascx");

                // A list view with no module is an area-wide list, such as Project/List.aspx;
                // every other request gets the area's top menu plus either the dashboard or a
                // section.
                if (view == "List" && module == null)
                    LoadAreaListControls(area);
                else {
                    LoadControl(phTopMenu, "~/" + area + "Space/TopMenuContainer.ascx");

                    if (view == "Dashboard")
                        LoadDashboardControls(area);
                    else
                        LoadSectionControls(area, module, sectionToLoad);
                }
            }
            catch (FileNotFoundException) {
                throw new Exception(Configuration.GetValue("ErrControlNotFound"));
            }
            catch (ObjectNotFoundException) {
                throw new Exception(Configuration.GetValue("ErrProjectNotFound") + Request.QueryString["areaItemId"]);
            }
            catch (SqlException) {
                throw new Exception(Configuration.GetValue("ErrSqlServer"));
            }
            catch (FormatException) {
                throw new Exception(Configuration.GetValue("ErrUrlFormat"));
            }        
        }

		
		private void LoadAreaListControls (string area) {
			string areaSpace = "~/" + area + "Space/";
			LoadControl(phCenter, areaSpace + "List.ascx");
			LoadControl(phLeft, areaSpace + "QuickLinks.ascx");
		}

		private void LoadDashboardControls (string area) {
            string areaSpace = "~/" + area + "Space/";
			
            LoadControl(phRight, areaSpace + "StatsContainer.ascx");
            LoadControl(phRight, areaSpace + "GraphContainer.ascx");

            LoadControl(phLeft, areaSpace + "QuickLinkContainer.ascx");

			LoadControl(phCenter, areaSpace + "YesterdayContainer.ascx");
			LoadControl(phCenter, areaSpace + "Planning/ToDo.ascx");
		}

		/// <summary>
		/// For area Project, module Tasks and section Bugs, the right and center controls come from
		/// "~/ProjectSpace/Tasks/Bugs/Right.ascx" and ".../List.ascx".
		/// </summary>
		private void LoadSectionControls(string area, string module, string sectionToLoad) {
            string areaSpace = "~/" + area + "Space/";
			string modulePath = areaSpace + module + "/";

			if (sectionToLoad != "")
				modulePath = modulePath + sectionToLoad + "/";

			LoadControl(phLeft, "~/" + area + "Space/QuickLinkContainer.ascx");
			LoadControl(phRight, modulePath + "Right.ascx");
			LoadControl(phCenter, modulePath + "List.ascx");
		}


		/// <summary>
		/// Throws FileNotFoundException so that a rejected segment is reported like a missing
		/// control.
		/// </summary>
		private static void CheckPathSegment(string segment) {
			if (segment == null) return;
			if (segment.IndexOf('/') >= 0 || segment.IndexOf('\\') >= 0 || segment.IndexOf(':') >= 0 || segment.IndexOf("..") >= 0)
				throw new FileNotFoundException(segment);
		}


		private void LoadControl(Control phControl, string controlPath) {
            string mappedControlPath = Page.MapPath(controlPath);

            // Control files that don't exist on disk are skipped silently, so an area may omit any
            // of these files.
            if (File.Exists(mappedControlPath)) {
				Control control = Page.LoadControl(controlPath);
				phControl.Controls.Add(control);
			}
		}


		public void Page_Error(object sender, EventArgs args) {
			this.Session["Error"] = this.Server.GetLastError();
			this.Response.Redirect(this.Application["appPath"] + "/error.aspx");
		}
	}
}
