/*
 * Lists the project's releases with the done and total user story counts and the iteration count
 * for each release. A row command deletes the release and redirects back to this list. The grid is
 * rebound on every load.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Neo.Core;
using Neo.Framework;
using Alritra.Core;
using Alritra.Planning;

namespace Alritra.Web.ProjectSpace.Planning.Releases{
	/// <summary>
	///		Summary description for List.
	/// </summary>
	public class List : BaseControl{
		protected System.Web.UI.WebControls.DataGrid dgReleases;
		protected System.Web.UI.WebControls.Panel pnlList;
		protected System.Web.UI.WebControls.Panel pnlNotFound;
		protected Alritra.Planning.Release release;

		protected void Page_Load(object sender, System.EventArgs e) {
			InitMainParameters(false);
			ReleaseList dataSource = projectPlan.GetReleases();
			HandleListVisibility(pnlList, pnlNotFound, dataSource.Count);
			ShowList(dgReleases, dataSource);
		}

		#region Web Form Designer generated code
		
		protected override void InitializeComponent(){
			this.Load += new System.EventHandler(this.Page_Load);
			this.dgReleases.ItemCreated += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgReleases_ItemCreated);
			this.dgReleases.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgReleases_ItemCommand);
		}
		#endregion

		/// <summary>
		/// Rows rebuilt from view state on postback arrive before Page_Load, so the context may be
		/// created here. The shared release field is overwritten by each row.
		/// </summary>
		public void dgReleases_ItemCreated(object sender, DataGridItemEventArgs e) {
			DataGrid dg = (DataGrid)sender;
			switch (e.Item.ItemType){
				case ListItemType.Item:	case ListItemType.AlternatingItem:
					if(context == null)
						context = new ObjectContext(DataStore.Get());
					release = Alritra.Planning.Release.LoadByStringId(context, dg.DataKeys[e.Item.ItemIndex]);
					SetLabelText(e, "lblDoneUserStoriesCount", release.CompletedUserStoriesCount);
					SetLabelText(e, "lblTotalUserStoriesCount", release.UserStoriesCount);					
					SetLabelText(e, "lblIterationsCount", release.IterationsCount);
					break;
			}
		}


		private void dgReleases_ItemCommand(object source, DataGridCommandEventArgs e){
			DataGrid dg = (DataGrid)source;
			release = Alritra.Planning.Release.LoadByStringId(context, dg.DataKeys[e.Item.ItemIndex]);
			// Any command from a row deletes that release, then saves and ends the response with
			// the redirect.
			release.DeleteRelease();
			context.SaveChanges();
			string pageUrl = Application["appPath"] + "/Project/" + project.ProjectId.ToString() + "/Planning/Releases/List.aspx";
			Response.Redirect(pageUrl, true);
		}
	}
}
