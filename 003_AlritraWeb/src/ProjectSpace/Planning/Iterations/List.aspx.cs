/*
 * Lists a project's iterations, optionally filtered by release, showing for each row the dates,
 * the done and total user story counts, and a highlight on the current one. The list is rebuilt on
 * every load and again when the release filter changes. A row command deletes that iteration,
 * saves, and redirects back to the unfiltered list.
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

namespace Alritra.Web.ProjectSpace.Planning.Iterations{
	/// <summary>
	///		Summary description for List.
	/// </summary>
	public class List : BaseControl{
		protected System.Web.UI.WebControls.DataGrid dgIterations;
		protected Alritra.Planning.Release release;
		protected System.Web.UI.WebControls.DropDownList ddFilterByRelease;
		protected System.Web.UI.WebControls.Panel pnlList;
		protected System.Web.UI.WebControls.Panel pnlNotFound;

		protected void Page_Load(object sender, System.EventArgs e) {
			InitMainParameters(false);
			CreateDropDown(ddFilterByRelease,
				projectPlan.GetReleases(),
				"ReleaseId",
				"Name",
				new ListItem("All Releases", "0"));
			int releaseId = Convert.ToInt32(Request.QueryString["item"]);
			if(releaseId != 0){
				release = Alritra.Planning.Release.FindById(context, releaseId);
				ddFilterByRelease.SelectedValue = release.ReleaseId.ToString();
			}
			IterationList dataSource = GetListData();
			HandleListVisibility(pnlList, pnlNotFound, dataSource.Count);
			ShowList(dgIterations, dataSource);
		}

		private IterationList GetListData(){
			return(release != null) ? release.GetIterations() : projectPlan.GetIterations();
		}
		
		/// <summary>
		/// Returns the CSS class for the dates panel: currentIteration for the current iteration,
		/// empty otherwise.
		/// </summary>
		private string GetCurrentClass(Iteration iteration){
			return (iteration.IsCurrent) ? "currentIteration" : "";
		}

		#region Web Form Designer generated code

		protected override void InitializeComponent(){
			this.Load += new System.EventHandler(this.Page_Load);
			this.dgIterations.ItemCreated += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgIterations_ItemCreated);
			this.ddFilterByRelease.SelectedIndexChanged += new System.EventHandler(this.ddFilterByRelease_SelectedIndexChanged);
			this.dgIterations.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgIterations_ItemCommand);
		}
		#endregion

		/// <summary>
		/// On postback the grid recreates its rows from view state before Page_Load runs, so
		/// context can still be null here and is created on demand. Each row's data key loads the
		/// iteration whose values fill the labels.
		/// </summary>
		public void dgIterations_ItemCreated(object sender, DataGridItemEventArgs e){
			DataGrid dg = (DataGrid)sender;
			switch (e.Item.ItemType) {
				case ListItemType.Item: case ListItemType.AlternatingItem:
					if(context == null)
						context = new ObjectContext(DataStore.Get());
					Alritra.Planning.Iteration iteration = Alritra.Planning.Iteration.LoadByStringId(context, dg.DataKeys[e.Item.ItemIndex]);
					SetLabelText(e, "lblStartDate", iteration.StartDate.ToString("dd-MMM-yyyy"));
					SetLabelText(e, "lblFinishDate", iteration.FinishDate.ToString("dd-MMM-yyyy"));
					SetLabelText(e, "lblDoneUserStoriesCount", iteration.CompletedUserStoriesCount);
					SetLabelText(e, "lblTotalUserStoriesCount", iteration.AssignedUserStoriesCount);
					Panel pnlDates = (Panel)e.Item.FindControl("pnlDates");
					pnlDates.CssClass = GetCurrentClass(iteration);
					break;
			}
		}

		/// <summary>
		/// Value 0 is the All Releases item, so it clears the filter and GetListData falls back to
		/// every iteration of the plan.
		/// </summary>
		public void ddFilterByRelease_SelectedIndexChanged(object sender, System.EventArgs e){
			int releaseId = Convert.ToInt32(ddFilterByRelease.SelectedValue);
			if(releaseId != 0)
				release = Alritra.Planning.Release.FindById(context, releaseId);
			else
				release = null;
			IterationList dataSource = GetListData();
			HandleListVisibility(pnlList, pnlNotFound, dataSource.Count);
			ShowList(dgIterations, dataSource);
		}

		/// <summary>
		/// Every command on a row deletes that iteration; the redirect with true ends the response,
		/// so nothing after it runs.
		/// </summary>
		private void dgIterations_ItemCommand(object source, DataGridCommandEventArgs e){
			DataGrid dg = (DataGrid)source;
			Alritra.Planning.Iteration iteration = Alritra.Planning.Iteration.LoadByStringId(context, dg.DataKeys[e.Item.ItemIndex]);
			iteration.DeleteIteration();
			context.SaveChanges();
			string pageUrl = Application["appPath"] + "/Project/" + project.ProjectId.ToString() + "/Planning/Iterations/List.aspx";
			Response.Redirect(pageUrl, true);
		}

	}
}
