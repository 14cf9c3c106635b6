/*
 * Maps friendly, folder-like URLs onto the page.aspx or wizard.aspx shell pages. ProcessRequest
 * strips the application path and query from the raw URL, GetTargetUrl turns the remaining
 * segments into query-string parameters, the original query is appended, and the request is
 * rewritten and handed to the compiled target page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using Alritra.Core;


namespace Alritra.Web {
	public class UrlHandler : IHttpHandler, IRequiresSessionState {
		/// <summary>
		/// Shared by all requests and reset at the start of each ProcessRequest, because the static
		/// GetTargetUrl reads it.
		/// </summary>
		protected static string appPath;


		public void ProcessRequest (HttpContext context) {

            appPath = context.Request.ApplicationPath;
			if (appPath == "/") appPath = "";

			string requestedUrl = GetCleanRequestedUrl(context);			
			string targetUrl = GetTargetUrl(requestedUrl);
			string query = context.Request.Url.Query;
			// Query.Substring(1) drops the leading '?', and the join character depends on whether
			// the target already has a query, as page.aspx and wizard.aspx targets always do.
			if (query != "") targetUrl += (targetUrl.IndexOf("?") == -1 ? "?" : "&") + query.Substring(1);

            int pathEnd = targetUrl.IndexOf("?");
            if (pathEnd == -1) pathEnd = targetUrl.Length;

            context.RewritePath(targetUrl);

            IHttpHandler targetFormObj = PageParser.GetCompiledPageInstance(targetUrl.Substring(0, pathEnd), null, context);

            if (Configuration.DebugMode) context.Response.Write("Target Url: " + targetUrl);

            targetFormObj.ProcessRequest(context);
		}


		/// <summary>
		/// For "Project/12/Tasks/Bugs/Edit.aspx" the segments give area Project, areaItemId 12,
		/// module Tasks, section Bugs and view Edit, so the result is appPath plus
		/// "/wizard.aspx?area=Project&amp;areaItemId=12&amp;module=Tasks&amp;section=Bugs&amp;view=Edit".
		/// "Project/List.aspx" gives "/page.aspx?area=Project&amp;view=List".
		/// </summary>
		protected static string GetTargetUrl (string requestedUrl) {

			string pageName = "page.aspx";

			string targetUrl = "";

			string area = "";
			string areaItemId = "";
			string module = "";
			string section = "";
			string item = "";
			string view = "";
			string subsection = "";
			string subitem = "";

			string[] requestedUrlParts = requestedUrl.Split ('/');

			if (requestedUrlParts [0].EndsWith ("error.aspx")) return appPath + "/error.aspx";
			if (requestedUrlParts[0].StartsWith("default.aspx")) return appPath + "/default.aspx";

			foreach (string part in requestedUrlParts) {
				if (part.EndsWith (".aspx")) {
					// The view is the name, without extension, of the last segment ending in
					// .aspx.
					view = "&view=" + part.Split ('.') [0];
				}
			}

			if (view.EndsWith ("Edit") || view.EndsWith ("Add")) pageName = "wizard.aspx";

			area = requestedUrlParts [0];
			
			if (requestedUrlParts.Length > 1) {
				if (requestedUrlParts[1].EndsWith (".aspx")) 
					areaItemId = "";
				else 
					areaItemId = "&areaItemId=" + requestedUrlParts [1];
			}

			// Segment 2 becomes the module even if it ends in .aspx; later segments are skipped
			// when they do.
			if (requestedUrlParts.Length > 2)
				module = "&module=" + requestedUrlParts [2];

			if (requestedUrlParts.Length > 3 && !requestedUrlParts[3].EndsWith (".aspx"))
				section = "&section=" + requestedUrlParts [3];

			if (requestedUrlParts.Length > 4 && !requestedUrlParts[4].EndsWith (".aspx"))
				item = "&item=" + requestedUrlParts [4];

			if (requestedUrlParts.Length > 5 && !requestedUrlParts[5].EndsWith (".aspx"))
				subsection = "&subsection=" + requestedUrlParts [5];
			
			if (requestedUrlParts.Length > 6 && !requestedUrlParts[6].EndsWith (".aspx"))
				subitem = "&subitem=" + requestedUrlParts [6];

			targetUrl = appPath + "/" + pageName + "?area=" + area + areaItemId + module + section + item + subsection + subitem + view;

			return targetUrl;
		}


		private string GetCleanRequestedUrl (HttpContext context) {
            string requestedUrl = context.Request.RawUrl;

            int queryStart = requestedUrl.IndexOf('?');
            if (queryStart != -1) requestedUrl = requestedUrl.Substring(0, queryStart);

            if (appPath != "" && requestedUrl.StartsWith(appPath, StringComparison.OrdinalIgnoreCase))
                requestedUrl = requestedUrl.Substring(appPath.Length);

            if (requestedUrl.StartsWith("/")) requestedUrl = requestedUrl.Remove(0, 1);

			return requestedUrl;
		}


		public bool IsReusable {
			get { return true; }
		}
	}
}
