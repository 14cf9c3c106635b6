using System;
using Neo.Core;
using Neo.Framework;
using Alritra.Core;
using Alritra.Planning;
using Alritra.Web;
using Alritra.Core.Model;

namespace Alritra.Web.ProjectSpace
{
	/// <summary>
	/// Hosts the "Graph" control of each active practice in pnlGraph.
	/// </summary>
	public class GraphContainer : ProjectBaseContainer
	{
		protected System.Web.UI.WebControls.Panel pnlGraph;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// InitMainParameters is not called here, so project and projectPlan stay unset in this
			// container.
			string[] practices = Practice.GetActivePractices();
			InitPannel("Graph", pnlGraph, practices);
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
