// Stand-in for the WebChart chart control, which no registry serves: a control declared in markup
// with its charts, drawing each line chart's points as an inline SVG polyline.
using System;
using System.Collections;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WebChart
{
	[ParseChildren(true), PersistChildren(false)]
	public class ChartControl : WebControl
	{
		private ChartCollection charts = new ChartCollection();

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ChartCollection Charts
		{
			get { return charts; }
		}

		/// <summary>
		/// The charts are drawn inline when the control renders, so there is nothing to do here.
		/// </summary>
		public void RedrawChart()
		{
		}

		/// <summary>
		/// Inline drawings leave no image files behind, so there is nothing to clean up.
		/// </summary>
		public static void PerformCleanUp()
		{
		}

		protected override void Render(HtmlTextWriter writer)
		{
			const int width = 400, height = 200, margin = 60;
			writer.Write("<svg id='" + ClientID + "' width='" + width + "' height='" + (height + 2 * margin) + "'>");
			foreach (Chart chart in charts)
			{
				float max = 1;
				foreach (ChartPoint point in chart.Data)
					max = Math.Max(max, point.YValue);
				string points = "";
				for (int i = 0; i < chart.Data.Count; i++)
				{
					ChartPoint point = (ChartPoint) chart.Data[i];
					float x = margin + i * (width - 2 * margin) / Math.Max(1, chart.Data.Count - 1);
					float y = margin + height - point.YValue * height / max;
					points += x.ToString(CultureInfo.InvariantCulture) + "," + y.ToString(CultureInfo.InvariantCulture) + " ";
					writer.Write("<text text-anchor='middle' x='" + x.ToString(CultureInfo.InvariantCulture) + "' y='" + y.ToString(CultureInfo.InvariantCulture) + "'>"
						+ HttpUtility.HtmlEncode(point.XValue) + ": " + point.YValue.ToString(CultureInfo.InvariantCulture) + "</text>");
				}
				writer.Write("<polyline fill='none' stroke='black' points='" + points.Trim() + "' />");
			}
			writer.Write("</svg>");
		}
	}

	public class ChartCollection : CollectionBase
	{
		public Chart this[int index]
		{
			get { return (Chart) List[index]; }
		}

		public int Add(Chart chart)
		{
			return List.Add(chart);
		}

		public Chart FindChart(string name)
		{
			foreach (Chart chart in List)
				if (chart.Name == name)
					return chart;
			return null;
		}
	}

	public abstract class Chart
	{
		private string name;
		private ArrayList data = new ArrayList();

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public ArrayList Data
		{
			get { return data; }
		}
	}

	public class LineChart : Chart
	{
	}

	public class ChartPoint
	{
		private string xValue;
		private float yValue;

		public ChartPoint(string anXValue, float aYValue)
		{
			xValue = anXValue;
			yValue = aYValue;
		}

		public string XValue { get { return xValue; } }
		public float YValue { get { return yValue; } }
	}
}
