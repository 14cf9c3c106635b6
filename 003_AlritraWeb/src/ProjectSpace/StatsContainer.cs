/*
 * Hosts the practices' Stats controls and lets the user switch them between the current iteration
 * and the current release. The choice is kept in Session["StatsFor"], which each Stats control
 * reads, and it is reset to Iteration on a first visit. The link buttons show the names of the
 * current items, and pnlStats is hidden when either the current iteration or the current release
 * is missing.
 */
using System;
using Neo.Core;
using Neo.Framework;
using Alritra.Core;
using Alritra.Web;
using Alritra.Core.Model;

namespace Alritra.Web.ProjectSpace
{
	public class StatsContainer : ProjectBaseContainer
	{
		protected System.Web.UI.WebControls.LinkButton lbRelease;
		protected System.Web.UI.WebControls.LinkButton lbIteration;
		protected System.Web.UI.WebControls.Panel pnlStats;

		private void Page_Load(object sender, System.EventArgs e)
		{
			InitMainParameters();
			// The reset happens only on a first load, so a choice made by a click survives later
			// postbacks.
			if (!Page.IsPostBack)
				Session["StatsFor"] = "Iteration";
			// On a postback this runs before the Click handlers, so the handlers clear the panel
			// and load it again to apply the new StatsFor value.
			InitStats();

			Alritra.Planning.Iteration it = projectPlan.CurrentIteration;
			if (it != null)
				lbIteration.Text = it.Name;
			else
				pnlStats.Visible = false;

			Alritra.Planning.Release release = projectPlan.CurrentRelease;
			if (release != null)
				lbRelease.Text = release.Name;
			else 
				pnlStats.Visible = false;

			// Bold follows the stored choice; a click handler then sets it again for the new
			// choice.
			if ((string)Session["StatsFor"] == "Iteration")
				lbIteration.Font.Bold = true;
			else
				lbRelease.Font.Bold = true;
		}

		private void InitStats()
		{
			string[] practices = Practice.GetActivePractices();
			InitPannel("Stats", pnlStats, practices);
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
			this.lbRelease.Click += new System.EventHandler(this.lbRelease_Click);
			this.lbIteration.Click += new System.EventHandler(this.lbIteration_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void lbRelease_Click(object sender, System.EventArgs e)
		{
			Session["StatsFor"] = "Release";
			lbIteration.Font.Bold = false;
			lbRelease.Font.Bold = true;
			// Clear removes the controls added during Page_Load, so each Stats control appears
			// only once.
			pnlStats.Controls.Clear();
			InitStats();
		}

		private void lbIteration_Click(object sender, System.EventArgs e)
		{
			Session["StatsFor"] = "Iteration";
			lbIteration.Font.Bold = true;
			lbRelease.Font.Bold = false;
			pnlStats.Controls.Clear();
			InitStats();
		}
	}
}
