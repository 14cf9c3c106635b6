/*
 * Draws a burn-down line for the current release. The first point is the plan's total user story
 * count. Each later point covers one of up to five iterations that started before today, taken in
 * start-date order, and lowers the total by that iteration's completed stories. With no current
 * release the chart is hidden.
 */
using System;
using Neo.Framework;
using Neo.Core;
using Alritra.Core;
using Alritra.Planning;
using WebChart;

namespace Alritra.Web.ProjectSpace.Planning
{
	public class Graph : BaseControl
	{
		protected WebChart.ChartControl chart;
		private const int ITERATIONS_IN_GRAPH = 5;

		private void Page_Load(object sender, System.EventArgs e)
		{
			InitMainParameters(false);
			Release rel = projectPlan.CurrentRelease;
			if (rel != null)
			{
				IterationList itList = rel.GetIterationsBefore(DateTime.Today);
				itList.Sort("StartDate", SortDirection.Ascending);
				// Caps the plotted iterations at ITERATIONS_IN_GRAPH: 3 past iterations give 3,
				// and 8 give 5, the earliest five after sorting.
				int iterationCountInGraph = itList.Count < ITERATIONS_IN_GRAPH ? itList.Count : ITERATIONS_IN_GRAPH;
				DrawBurnDownChart(iterationCountInGraph, itList);
			}
			else
				chart.Visible = false;
        }



		private void DrawBurnDownChart(int iterationCountInGraph, IterationList itList)
		{
			try
			{
				LineChart burnDownChart = (LineChart)chart.Charts.FindChart("BurnDown");
				int usCount = projectPlan.GetUserStories().Count;
				
				ChartPoint point = new ChartPoint("Start", usCount);
				burnDownChart.Data.Add(point);
				int curUsCount = 0;
				// curUsCount is a running total. With 20 stories and iterations completing 4 and
				// then 6, the points are Start=20, first=16, second=10.
				for (int i=1; i<= iterationCountInGraph; i++)
				{
					Iteration it = itList[i-1];
					curUsCount += it.CompletedUserStoriesCount;
					point = new ChartPoint(it.Name, usCount - curUsCount);
					burnDownChart.Data.Add(point);
				}
				chart.RedrawChart();
			}
			finally
			{
				// In finally, so cleanup also runs when finding or drawing the chart throws.
				ChartControl.PerformCleanUp();
			}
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
